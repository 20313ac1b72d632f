using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace _0402TestProje
{
    class Helper : ConfigDefinitions
    {
        public static void virtual_host_selected_folder(string domain)
        {
            bool virtual_host_found = false;
            // The body runs to the block's first closing tag, so nested tags such as Directory are kept in it.
            string virtual_host_pattern = "<VirtualHost [^>]*>([\\s\\S]*?)</VirtualHost>";
            string pattern = "DocumentRoot.*";
            StreamReader sr = new StreamReader(HTTPD_VHOSTS_CONF_PATH);
            string virtual_host_value = sr.ReadToEnd();
            sr.Close();

            foreach (Match virtual_host_block in Regex.Matches(virtual_host_value, virtual_host_pattern, RegexOptions.IgnoreCase))
            {
                // The name must stand whole, not as part of another name such as www.site or mysite.
                if (Regex.IsMatch(virtual_host_block.Value, @"(?<![\w.-])" + Regex.Escape(domain) + @"(?![\w.-])"))
                {
                    Match match = Regex.Match(virtual_host_block.Value, pattern);
                    // A block without a DocumentRoot line has no folder to open.
                    if (!match.Success) continue;
                    string dir = match.Value;
                    // For example, 'DocumentRoot "C:/www/site"' becomes '"C:\www\site"' after
                    // these steps; surrounding quotes are kept.
                    dir = dir.Replace("/", @"\");
                    dir = dir.Replace("DocumentRoot", "");
                    dir = dir.Trim();
                    Process.Start(dir);
                    virtual_host_found = true;
                    break;
                }
                
            }

            if (!virtual_host_found) {

                MessageBox.Show("There" +
                    " is domain in etc host file,it isn't in virtual host configuration");

            }

            

        }

        public static bool ModifyHostsFile(string entry)
        {
            try
            {
                // Appends one line to the Windows hosts file; this usually needs administrator
                // rights, otherwise the exception is shown and false is returned.
                using (StreamWriter sw = File.AppendText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), @"drivers\etc\hosts")))
                {
                    sw.WriteLine(entry);
                    return (true);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return (false);
            }
        }
    }
}
