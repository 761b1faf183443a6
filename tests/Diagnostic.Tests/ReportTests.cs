using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Global.SettingsManager;
using Microsoft.Win32;
using Xunit;

namespace Diagnostic.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Runs Diagnostic.exe as the README starts it, with one program of CyneRex registered in
        /// HKCU and the application-data folder moved to a temporary one, and reads the archive
        /// it leaves beside itself. Mono's registry keeps key names in lower case, so the program's
        /// names are lower case here.
        /// </summary>
        [Fact]
        public void RunCollectsThisMachineIntoReportAndArchive()
        {
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var temp = Path.Combine(Path.GetTempPath(), "diagnostic-" + Guid.NewGuid().ToString("N"));
            var config = Path.Combine(temp, "config");
            var install = Path.Combine(temp, "install");
            var locale = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var folder = "prog " + locale + " 2.1";
            var hadRoot = Registry.CurrentUser.OpenSubKey(@"Software\CyneRex") != null;
            var zipsBefore = Directory.GetFiles(bin, "report*.zip");
            var placeholder = Path.Combine(bin, "report.zip");
            var madePlaceholder = !File.Exists(placeholder);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            string newZip = null;
            try
            {
                if (madePlaceholder)
                {
                    File.WriteAllText(placeholder, "");
                }

                Directory.CreateDirectory(Path.Combine(install, "Progs", "Logs"));
                File.WriteAllText(Path.Combine(install, "Progs", "Logs", "app.log"), "log line");
                File.WriteAllText(Path.Combine(install, "Same.dll"), "same");
                File.WriteAllText(Path.Combine(install, "Program.exe"), "changed");
                File.WriteAllText(Path.Combine(install, "hashes.md5"), Md5("same") + "  Same.dll\n" + Md5("original") + "  Program.exe\n" + Md5("gone") + " *Absent.dll\n");
                var appData = Path.Combine(config, "CyneRex", "prog", "2");
                Directory.CreateDirectory(Path.Combine(appData, "Settings"));
                Directory.CreateDirectory(Path.Combine(appData, "Layouts"));
                File.WriteAllText(Path.Combine(appData, "Settings", "globalsettings.settings"), "<settings />");
                File.WriteAllText(Path.Combine(appData, "Layouts", "main.xml"), "<layout />");

                listener.Start();
                var server = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
                new SettingsFile(Path.Combine(config, "CyneRex", "Settings.xml")).WriteSetting("Diagnostic", "Servers", "Auth", server, true);
                using (var key = Registry.CurrentUser.CreateSubKey(@"Software\CyneRex\" + locale + @"\prog\2.1"))
                {
                    key.SetValue("InstallDir", install);
                    key.SetValue("User", "tester");
                }

                var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Diagnostic.exe") + "\"") { UseShellExecute = false };
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                start.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
                using (var process = Process.Start(start))
                {
                    if (!process.WaitForExit(120000))
                    {
                        process.Kill();
                        Assert.Fail("Diagnostic.exe did not finish: an error message box is open");
                    }
                }

                newZip = Directory.GetFiles(bin, "report*.zip").Except(zipsBefore).Except(new[] { placeholder }).Single();
                Assert.Matches(@"report \(\d+\)\.zip$", newZip);
                Assert.False(Directory.Exists(Path.Combine(bin, "Diagnostic")));

                string report;
                using (var archive = ZipFile.OpenRead(newZip))
                {
                    var names = archive.Entries.Select(e => e.FullName).ToList();
                    Assert.Contains(@"Logs\" + folder + @"\app.log", names);
                    Assert.Contains(@"Settings\" + folder + @"\globalsettings.settings", names);
                    Assert.Contains(@"Settings\Settings.xml", names);
                    Assert.Contains(@"Layouts\" + folder + @"\main.xml", names);
                    using (var reader = new StreamReader(archive.GetEntry("report.html").Open(), Encoding.UTF8))
                    {
                        report = reader.ReadToEnd().Replace("\r\n", "\n");
                    }
                }

                foreach (var section in new[] { "about programs of CyneRex", "about the operating system", "about the memory", "connection to auth servers", "about hardware", "about installed programs and services", "about running processes" })
                {
                    Assert.Contains("<h2>Information " + section + "</h2>", report);
                }

                Assert.Contains("<div style=\"padding-top: 0px; padding-bottom:3px;\">prog 2.1 " + locale + "</div>", report);
                Assert.Contains("<b>User: </b>tester", report);
                Assert.Contains("<span class=\"statusWarning\">Warning</span>", report);
                Assert.Contains("<b>Hashes changed:</b></div>\n<div class=\"status\">Program.exe</div>\n<div class=\"status\"><b>Files are absent:</b></div>\n<div class=\"status\">Absent.dll</div>", report);
                Assert.Contains("<p><b>" + server + ":</b> <span class=\"ok\">Available</span>", report);
                Assert.Matches("<tr[^>]*><td>[^<]+</td><td class=\"right\">" + Process.GetCurrentProcess().Id + "</td>", report);
                Assert.Contains("</table>\n</body>\n</html>", report);
            }
            finally
            {
                listener.Stop();
                if (newZip != null)
                {
                    File.Delete(newZip);
                }

                if (madePlaceholder)
                {
                    File.Delete(placeholder);
                }

                File.Delete(Path.Combine(bin, "Diagnostic.log"));
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\CyneRex\" + locale, false);
                if (!hadRoot)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(@"Software\CyneRex", false);
                }

                if (Directory.Exists(temp))
                {
                    Directory.Delete(temp, true);
                }
            }
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }
    }
}
