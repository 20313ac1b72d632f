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
        public static void virtual_host_selected_folder(string curItem)
        {
            bool virtual_host_found = false;
            // A block only matches if its body holds no '<' character, since [^<]* stops at the
            // first one; blocks with nested tags such as Directory are skipped.
            string virtual_host_pattern = "<VirtualHost [^>]*>([^<]*)</VirtualHost>";
            string pattern = "DocumentRoot.*";
            StreamReader sr = new StreamReader(HTTPD_VHOSTS_CONF_PATH);
            string virtual_host_value = sr.ReadToEnd();

            foreach (Match matches in Regex.Matches(virtual_host_value, virtual_host_pattern, RegexOptions.IgnoreCase))
            {
                // Plain substring test, so a name that is part of another site's block text also
                // matches; the first such block wins.
                if (matches.Value.Contains(curItem))
                {
                    Regex rg = new Regex(pattern);
                    Match match = rg.Match(matches.Value);
                    // If no DocumentRoot line is in the block, the value is empty and
                    // Process.Start receives an empty string.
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
