/*
 * xUnit tests that run Helper, XmlRead, XmlWrite and Form1, each inside a fresh temporary working
 * folder so that every relative path lands there. MessageCloser wraps calls that may show message
 * boxes: it closes open forms on a timer and counts them, so a test can check how many appeared.
 * Read runs XmlRead.Metod and returns its three path fields for comparison.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace _0402TestProje.Tests
{
    // Closes the windows that the code under test opens (its MessageBoxes) and counts them.
    class MessageCloser : IDisposable
    {
        public int Closed;
        /// <summary>
        /// A Windows Forms timer ticks only while a message loop runs, such as the one a modal box
        /// pumps. It starts enabled, so it is active from construction onward.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300, Enabled = true };

        public MessageCloser()
        {
            // ToList copies the open forms first, because closing a form removes it from
            // Application.OpenForms during the loop.
            timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(form => { form.Close(); Closed++; });
        }

        public void Dispose() => timer.Dispose();
    }

    public class Tests
    {
        // Makes a new temporary working folder, with a copy of the shipped config.xml when asked.
        static void NewWorkingFolder(bool withConfig = false)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            if (withConfig) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"), Path.Combine(dir, "config.xml"));
            // From here on, relative paths such as config.xml and drivers/etc/hosts resolve inside
            // this folder.
            Directory.SetCurrentDirectory(dir);
        }

        // Reads config.xml and gives the path in the three forms that XmlRead fills.
        static string[] Read()
        {
            XmlRead xmlRead = new XmlRead();
            xmlRead.Metod();
            return new[] { xmlRead.pathxml, xmlRead.DRootxml, xmlRead.DRoot1xml };
        }

        [Fact]
        public void OpenFolderStartsTheDocumentRootOfTheDomainsBlockOnly()
        {
            NewWorkingFolder();
            // chmod and /bin/sh mark this as a Unix-like run, where this drive-style path is
            // relative and is created under the working folder.
            Directory.CreateDirectory("C:/xampp/apache/conf/extra");
            string hosts = "";
            foreach (string site in new[] { "other", "site" })
            {
                // Each DocumentRoot is an executable script that creates its own .mark file, so
                // the marker left behind shows which block was used.
                File.WriteAllText(site + ".sh", "#!/bin/sh\ntouch " + site + ".mark\n");
                Process.Start("chmod", "+x " + site + ".sh").WaitForExit();
                hosts += "<VirtualHost *:80>\n DocumentRoot " + Path.GetFullPath(site + ".sh") + "\n ServerName " + site + ".test\n <Directory x>\n </Directory>\n</VirtualHost>\n";
            }
            File.WriteAllText("C:/xampp/apache/conf/extra/httpd-vhosts.conf", hosts);
            using (MessageCloser closer = new MessageCloser())
            {
                // An unknown ServerName shows one message; the matching domain then starts its
                // DocumentRoot with no further message, so the count stays 1.
                Helper.virtual_host_selected_folder("none.test");
                Assert.Equal(1, closer.Closed);
                Helper.virtual_host_selected_folder("site.test");
                Assert.Equal(1, closer.Closed);
            }
            // The script runs in its own process, so this waits up to 50 × 100 ms = 5 s for its
            // marker.
            for (int i = 0; i < 50 && !File.Exists("site.mark"); i++) Thread.Sleep(100);
            // Only site.mark may exist, which shows that the earlier "other" block was skipped.
            Assert.Equal(new[] { "site.mark" }, Directory.GetFiles(".", "*.mark").Select(Path.GetFileName));
        }

        [Fact]
        public void AddToHostsAppendsLinesOrShowsWhyNot()
        {
            NewWorkingFolder();
            using (MessageCloser closer = new MessageCloser())
            {
                // Without a drivers/etc folder the call returns false and shows one message.
                Assert.False(Helper.ModifyHostsFile("127.0.0.1 a.test"));
                Assert.Equal(1, closer.Closed);
            }
            Directory.CreateDirectory("drivers/etc");
            Assert.True(Helper.ModifyHostsFile("127.0.0.1 a.test"));
            Assert.True(Helper.ModifyHostsFile("127.0.0.1 b.test"));
            // Two calls produce two lines in call order, so each call appends rather than
            // overwrites.
            Assert.Equal(new[] { "127.0.0.1 a.test", "127.0.0.1 b.test" }, File.ReadAllLines("drivers/etc/hosts"));
        }

        [Fact]
        public void ReadGivesTheStoredPathInItsThreeForms()
        {
            NewWorkingFolder(withConfig: true);
            // The shipped file stores C:\\www, which yields three forms: that raw text, each
            // doubled backslash as a slash (C:/www), and each doubled backslash as one (C:\www).
            Assert.Equal(new[] { @"C:\\www", "C:/www", @"C:\www" }, Read());
        }

        [Fact]
        public void SavedPathIsReadBack()
        {
            NewWorkingFolder(withConfig: true);
            new XmlWrite().Metod(@"D:\\sites\\web");
            Assert.Equal(new[] { @"D:\\sites\\web", "D:/sites/web", @"D:\sites\web" }, Read());
        }

        [Fact]
        public void WithoutConfigReadAndSaveShowTheirMessages()
        {
            NewWorkingFolder();
            using (MessageCloser closer = new MessageCloser())
            {
                // With no config.xml every field stays null and reading shows one message; saving
                // shows the second and does not create the file.
                Assert.Equal(new string[3], Read());
                new XmlWrite().Metod(@"D:\\sites");
                Assert.Equal(2, closer.Closed);
            }
            Assert.False(File.Exists("config.xml"));
        }

        [Fact]
        public void WindowShowsThePathAndItsButtonsReachTheirJobs()
        {
            NewWorkingFolder(withConfig: true);
            Directory.CreateDirectory("drivers/etc");
            using (Form1 form = new Form1())
            {
                form.Show();
                Assert.Equal(@"C:\\www", form.comboBox2.Text);
                form.textBox1.Text = "site.test";
                form.button1.PerformClick();
                // button1 writes the loopback address, a space and the typed domain as one hosts
                // line.
                Assert.Equal(new[] { "127.0.0.1 site.test" }, File.ReadAllLines("drivers/etc/hosts"));
                form.comboBox2.Text = @"D:\\web";
                form.button3.PerformClick();
                // button3 stores the combo box text unchanged inside a path element.
                Assert.Contains(@"<path>D:\\web</path>", File.ReadAllText("config.xml"));
            }
        }
    }
}
