namespace Diagnostic.DataCollectors
{
    using DiagnosticTools;
    using DiagnosticTools.DataTypes;
    using Global;
    using Global.SettingsManager;
    using Microsoft.VisualBasic.Devices;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Collects what the framework can read on any system: the registry where it has the value,
    /// the environment, drives and processes; WMI where it has a provider. A value that can't be
    /// read is left out, and the report shows it as "N/A".
    /// </summary>
    public static class SoftwareInfoCollector
    {
        private static readonly string AppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CyneRex");

        /// <summary>
        /// The program's folder under AppData\CyneRex, named by the major version, e.g.
        /// "CyneRex\ZenvalorDroid\1"; null when it doesn't exist.
        /// </summary>
        public static string GetAppDataPath(string name, string version)
        {
            var path = Path.Combine(AppDataPath, name, version.Split('.')[0]);
            return Directory.Exists(path) ? path : null;
        }

        /// <summary>
        /// Reads the installed programs from HKCU\Software\CyneRex\{Locale}\{Name}\{Version}, whose
        /// InstallDir value the installer writes, and checks each one's files against the
        /// hashes.md5 list in its install folder.
        /// </summary>
        public static Dictionary<ZPData, object> GetZPInformation()
        {
            var programs = new List<ProgramData>();
            try
            {
                using (var root = Registry.CurrentUser.OpenSubKey(@"Software\CyneRex"))
                {
                    foreach (var locale in root == null ? new string[0] : root.GetSubKeyNames())
                    {
                        using (var localeKey = root.OpenSubKey(locale))
                        {
                            foreach (var name in localeKey.GetSubKeyNames())
                            {
                                using (var nameKey = localeKey.OpenSubKey(name))
                                {
                                    foreach (var version in nameKey.GetSubKeyNames())
                                    {
                                        using (var versionKey = nameKey.OpenSubKey(version))
                                        {
                                            var installDir = versionKey.GetValue("InstallDir") as string;
                                            if (string.IsNullOrEmpty(installDir))
                                            {
                                                continue;
                                            }

                                            var program = new ProgramData { Name = name, Version = version, Locale = locale, InstallDir = installDir, User = versionKey.GetValue("User") as string };
                                            CheckHashes(program);
                                            programs.Add(program);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteRecord("Programs of CyneRex:\r\n" + ex);
            }

            return new Dictionary<ZPData, object>
            {
                { ZPData.Programs, programs },
                { ZPData.ConfigUser, programs.Select(p => p.User).ToList() }
            };
        }

        /// <summary>
        /// hashes.md5 holds md5sum lines, "hash  relative\path". Without it the check is Cancel;
        /// a changed or absent file makes it Warning.
        /// </summary>
        private static void CheckHashes(ProgramData program)
        {
            var listPath = Path.Combine(program.InstallDir, "hashes.md5");
            if (!File.Exists(listPath))
            {
                program.HashesChecking = HashesChecking.Cancel;
                return;
            }

            using (var md5 = MD5.Create())
            {
                foreach (var line in File.ReadAllLines(listPath).Where(s => s.Length > 34))
                {
                    var file = line.Substring(32).TrimStart(' ', '*');
                    var filePath = Path.Combine(program.InstallDir, file);
                    if (!File.Exists(filePath))
                    {
                        program.FileAreAbsent.Add(file);
                        continue;
                    }

                    using (var stream = File.OpenRead(filePath))
                    {
                        if (!string.Equals(BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", ""), line.Substring(0, 32), StringComparison.OrdinalIgnoreCase))
                        {
                            program.HashesChanged.Add(file);
                        }
                    }
                }
            }

            program.HashesChecking = program.HashesChanged.Count + program.FileAreAbsent.Count == 0 ? HashesChecking.Ok : HashesChecking.Warning;
        }

        public static Dictionary<OSData, object> GetOSInaformation()
        {
            var data = new Dictionary<OSData, object>();
            try
            {
                data.Add(OSData.Name, new ComputerInfo().OSFullName);
                data.Add(OSData.Version, Environment.OSVersion.Version);
                data.Add(OSData.Bit, Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit");
                data.Add(OSData.SystemDir, string.IsNullOrEmpty(Environment.SystemDirectory) ? "N/A" : Environment.SystemDirectory);
                data.Add(OSData.LocalDisks, DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady)
                    .Select(d => new LocalDiskData { Name = d.Name.TrimEnd(':', '\\'), FileSystem = d.DriveFormat, FreeSize = d.TotalFreeSpace, Size = d.TotalSize }).ToList());
                data.Add(OSData.Time, string.Format("{0} ({1})", DateTime.Now, TimeZoneInfo.Local.DisplayName));
                data.Add(OSData.UTCLocal, DateTime.UtcNow);
                data.Add(OSData.Calendar, CultureInfo.CurrentCulture.Calendar.GetType().Name);
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteRecord("OS information:\r\n" + ex);
            }

            return data;
        }

        /// <summary>
        /// Sizes in megabytes.
        /// </summary>
        public static Dictionary<MemoryData, object> GetMemoryInaformation()
        {
            var data = new Dictionary<MemoryData, object>();
            try
            {
                var info = new ComputerInfo();
                data.Add(MemoryData.PhysicalTotal, info.TotalPhysicalMemory / 1024 / 1024);
                data.Add(MemoryData.PhysicalAvailable, info.AvailablePhysicalMemory / 1024 / 1024);

                var processes = Process.GetProcesses();
                data.Add(MemoryData.ProcessCount, processes.Length);
                data.Add(MemoryData.ThreadCount, processes.Sum(p => Read(() => p.Threads.Count, 0)));
                // A runtime that can't read handles gives 0 for every process.
                var handles = processes.Sum(p => Read(() => p.HandleCount, 0));
                if (handles > 0)
                {
                    data.Add(MemoryData.HandlesCount, handles);
                }

                foreach (var os in HardwareInfoCollector.Query("SELECT TotalVirtualMemorySize, FreeVirtualMemory FROM Win32_OperatingSystem"))
                {
                    var limit = Convert.ToUInt64(os["TotalVirtualMemorySize"]) / 1024;
                    data[MemoryData.CommitLimit] = limit;
                    data[MemoryData.CommitTotal] = limit - Convert.ToUInt64(os["FreeVirtualMemory"]) / 1024;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteRecord("Memory information: " + ex.Message);
            }

            return data;
        }

        /// <summary>
        /// The Visual C++ flags are the strings "true" or "false", found by the names of the
        /// installed software in the Uninstall keys.
        /// </summary>
        public static Dictionary<SoftData, object> GetSoftInformation()
        {
            var data = new Dictionary<SoftData, object>();

            var versions = new List<string>();
            using (var ndp = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP"))
            {
                foreach (var name in ndp == null ? new string[0] : ndp.GetSubKeyNames().Where(s => s.StartsWith("v")))
                {
                    using (var key = ndp.OpenSubKey(name))
                    using (var full = key.OpenSubKey("Full"))
                    {
                        var version = key.GetValue("Version") ?? (full == null ? null : full.GetValue("Version"));
                        versions.Add(version == null ? name : string.Format("{0} ({1})", name, version));
                    }
                }
            }

            data.Add(SoftData.DotNetVersion, versions.Count > 0 ? string.Join("\r\n", versions) : string.Format("CLR {0}", Environment.Version));

            try
            {
                data.Add(SoftData.Antivirus, string.Concat(HardwareInfoCollector.Query("SELECT displayName FROM AntiVirusProduct", @"root\SecurityCenter2").Select(o => "[" + o["displayName"] + "]")));
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteRecord("Antivirus from WMI: " + ex.Message);
            }

            var software = new List<string>();
            var found = false;
            foreach (var hive in new[] { RegistryHive.LocalMachine, RegistryHive.CurrentUser })
            {
                foreach (var view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
                {
                    using (var baseKey = RegistryKey.OpenBaseKey(hive, view))
                    using (var uninstall = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
                    {
                        found |= uninstall != null;
                        foreach (var name in uninstall == null ? new string[0] : uninstall.GetSubKeyNames())
                        {
                            using (var key = uninstall.OpenSubKey(name))
                            {
                                var displayName = key == null ? null : key.GetValue("DisplayName") as string;
                                if (!string.IsNullOrEmpty(displayName))
                                {
                                    software.Add(displayName);
                                }
                            }
                        }
                    }
                }
            }

            if (found)
            {
                var redistributables = new Dictionary<SoftData, string[]>
                {
                    { SoftData.VC2005Installed, new[] { "2005", "" } },
                    { SoftData.VC2010x86Installed, new[] { "2010", "x86" } },
                    { SoftData.VC2010x64Installed, new[] { "2010", "x64" } },
                    { SoftData.VC2013x86Installed, new[] { "2013", "x86" } },
                    { SoftData.VC2013x64Installed, new[] { "2013", "x64" } },
                    { SoftData.VC2015x86Installed, new[] { "2015", "x86" } },
                    { SoftData.VC2015x64Installed, new[] { "2015", "x64" } },
                    { SoftData.VC2017x86Installed, new[] { "2017", "x86" } },
                    { SoftData.VC2017x64Installed, new[] { "2017", "x64" } },
                    { SoftData.VC2015_2019x86Installed, new[] { "2015-2019", "x86" } },
                    { SoftData.VC2015_2019x64Installed, new[] { "2015-2019", "x64" } }
                };
                foreach (var item in redistributables)
                {
                    var installed = software.Any(s => s.Contains("Visual C++ " + item.Value[0] + " ") && s.Contains("Redistributable") && s.Contains(item.Value[1]));
                    data.Add(item.Key, installed ? "true" : "false");
                }

                data.Add(SoftData.OtherSoftware, software.Distinct().OrderBy(s => s).ToList());
            }

            return data;
        }

        /// <summary>
        /// CPU is the share of all processors over half a second. Command lines come from WMI.
        /// </summary>
        public static IEnumerable<ProcessData> GetActiveProcesses()
        {
            var commandLines = new Dictionary<int, string>();
            try
            {
                foreach (var process in HardwareInfoCollector.Query("SELECT ProcessId, CommandLine FROM Win32_Process"))
                {
                    commandLines[Convert.ToInt32(process["ProcessId"])] = process["CommandLine"] as string;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteRecord("Command lines from WMI: " + ex.Message);
            }

            var processes = Process.GetProcesses();
            var startTimes = processes.ToDictionary(p => p.Id, p => Read(() => p.TotalProcessorTime.TotalMilliseconds, 0d));
            var watch = Stopwatch.StartNew();
            Thread.Sleep(500);
            var elapsed = watch.Elapsed.TotalMilliseconds * Environment.ProcessorCount;

            var result = new List<ProcessData>();
            foreach (var process in processes)
            {
                try
                {
                    string args;
                    commandLines.TryGetValue(process.Id, out args);
                    result.Add(new ProcessData
                    {
                        Name = process.ProcessName,
                        Id = process.Id,
                        CPU = Math.Round(Math.Max(0d, Read(() => process.TotalProcessorTime.TotalMilliseconds, 0d) - startTimes[process.Id]) / elapsed * 100d, 2),
                        Size = Math.Round(process.WorkingSet64 / 1024d / 1024d, 2),
                        ThreadCount = Read(() => process.Threads.Count, 0),
                        HandleCount = Read(() => process.HandleCount, 0),
                        MainModulesPath = Read(() => process.MainModule.FileName, "N/A"),
                        Args = args,
                        Priority = Read(() => process.PriorityClass.ToString(), "N/A")
                    });
                }
                catch (Exception)
                {
                    // The process has exited.
                }
            }

            return result.OrderBy(p => p.Name).ToList();
        }

        /// <summary>
        /// Connects to each auth server of the setting Diagnostic/Servers/Auth (addresses
        /// separated by ';', by default the user area) and gives an HTML fragment.
        /// </summary>
        public static string GetServersData()
        {
            GlobalSettings.Init(false);
            var servers = GlobalSettings.Settings.ReadSetting<string>("Diagnostic", "Servers", "Auth", "https://userarea.example/", false);

            var html = new StringBuilder();
            foreach (var server in servers.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()))
            {
                string status;
                try
                {
                    var uri = new Uri(server);
                    using (var client = new TcpClient())
                    {
                        var watch = Stopwatch.StartNew();
                        status = client.ConnectAsync(uri.Host, uri.Port).Wait(5000)
                            ? string.Format("<span class=\"ok\">Available</span> ({0} ms)", watch.ElapsedMilliseconds)
                            : "<span class=\"not\">Not available</span> (timeout)";
                    }
                }
                catch (Exception ex)
                {
                    status = string.Format("<span class=\"not\">Not available</span> ({0})", (ex.InnerException ?? ex).Message);
                }

                html.AppendLine(string.Format("<p><b>{0}:</b> {1}</p>", server, status));
            }

            return html.ToString();
        }

        /// <summary>
        /// {InstallDir}\Progs\Logs of each program.
        /// </summary>
        public static void CopyZPLogs(string path, Dictionary<ZPData, object> zpData)
        {
            foreach (var program in GetPrograms(zpData))
            {
                CopyFolder(Path.Combine(program.InstallDir, "Progs", "Logs"), Path.Combine(path, "Logs", GetFolderName(program)));
            }
        }

        /// <summary>
        /// The Visual Studio extension's logs, AppData\CyneRex\VsExt\Logs.
        /// </summary>
        public static void CopyVsExtLogs(string path)
        {
            CopyFolder(Path.Combine(AppDataPath, "VsExt", "Logs"), Path.Combine(path, "VsExtLogs"));
        }

        /// <summary>
        /// ActivityLog.xml of each Visual Studio version under AppData\Microsoft\VisualStudio.
        /// </summary>
        public static void CopyVisualStudioLogs(string path)
        {
            var root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "VisualStudio");
            foreach (var folder in Directory.Exists(root) ? Directory.GetDirectories(root) : new string[0])
            {
                CopyFile(Path.Combine(folder, "ActivityLog.xml"), Path.Combine(path, "VisualStudioLogs", Path.GetFileName(folder)));
            }
        }

        /// <summary>
        /// The browser server's logs, {InstallDir}\Progs\BrowserServer\Logs of each program.
        /// </summary>
        public static void CopyBSLogs(string path, Dictionary<ZPData, object> zpData)
        {
            foreach (var program in GetPrograms(zpData))
            {
                CopyFolder(Path.Combine(program.InstallDir, "Progs", "BrowserServer", "Logs"), Path.Combine(path, "BSLogs", GetFolderName(program)));
            }
        }

        /// <summary>
        /// The installer's logs, AppData\CyneRex\Installer\Logs.
        /// </summary>
        public static void CopyInstallerLog(string path)
        {
            CopyFolder(Path.Combine(AppDataPath, "Installer", "Logs"), Path.Combine(path, "InstallerLogs"));
        }

        /// <summary>
        /// Errors and warnings of the last 7 days from the Application and System event logs.
        /// </summary>
        public static void CopyOSLogs(string path)
        {
            foreach (var logName in new[] { "Application", "System" })
            {
                try
                {
                    using (var eventLog = new EventLog(logName))
                    {
                        var entries = eventLog.Entries.Cast<EventLogEntry>()
                            .Where(e => e.TimeGenerated > DateTime.Now.AddDays(-7) && (e.EntryType == EventLogEntryType.Error || e.EntryType == EventLogEntryType.Warning))
                            .Select(e => string.Format("{0} {1} {2}: {3}", e.TimeGenerated, e.EntryType, e.Source, e.Message)).ToList();
                        if (entries.Count > 0)
                        {
                            Directory.CreateDirectory(Path.Combine(path, "OSLogs"));
                            File.WriteAllLines(Path.Combine(path, "OSLogs", logName + ".txt"), entries);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.WriteRecord(string.Format("Event log {0}: {1}", logName, ex.Message));
                }
            }
        }

        /// <summary>
        /// The global Settings.xml and each program's Settings\globalsettings.settings.
        /// </summary>
        public static void CopyGlobalsettngs(string path, Dictionary<ZPData, object> zpData)
        {
            CopyFile(Path.Combine(SettingsLocationManager.Instance.BaseLocation, "Settings.xml"), Path.Combine(path, "Settings"));
            foreach (var program in GetPrograms(zpData))
            {
                var appDataPath = GetAppDataPath(program.Name, program.Version);
                if (appDataPath != null)
                {
                    CopyFile(Path.Combine(appDataPath, "Settings", "globalsettings.settings"), Path.Combine(path, "Settings", GetFolderName(program)));
                }
            }
        }

        /// <summary>
        /// Configuration.xml and ProxyParsingStructs.xml from each program's Settings.
        /// </summary>
        public static void CopyAdditionalFiles(string path, Dictionary<ZPData, object> zpData)
        {
            foreach (var program in GetPrograms(zpData))
            {
                var appDataPath = GetAppDataPath(program.Name, program.Version);
                foreach (var file in appDataPath == null ? new string[0] : new[] { "Configuration.xml", "ProxyParsingStructs.xml" })
                {
                    CopyFile(Path.Combine(appDataPath, "Settings", file), Path.Combine(path, "AdditionalFiles", GetFolderName(program)));
                }
            }
        }

        /// <summary>
        /// The Layouts folder of each program's AppData folder.
        /// </summary>
        public static void CopyLayouts(string path, Dictionary<ZPData, object> zpData)
        {
            foreach (var program in GetPrograms(zpData))
            {
                var appDataPath = GetAppDataPath(program.Name, program.Version);
                if (appDataPath != null)
                {
                    CopyFolder(Path.Combine(appDataPath, "Layouts"), Path.Combine(path, "Layouts", GetFolderName(program)));
                }
            }
        }

        /// <summary>
        /// The crash dumps that Windows writes to LocalAppData\CrashDumps.
        /// </summary>
        public static void CopyMiniDumpsFiles(string path)
        {
            CopyFolder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CrashDumps"), Path.Combine(path, "MiniDumps"));
        }

        internal static List<ProgramData> GetPrograms(Dictionary<ZPData, object> zpData)
        {
            return zpData.ContainsKey(ZPData.Programs) ? (List<ProgramData>)zpData[ZPData.Programs] : new List<ProgramData>();
        }

        internal static string GetFolderName(ProgramData program)
        {
            return string.Format("{0} {1} {2}", program.Name, program.Locale, program.Version);
        }

        /// <summary>
        /// Copies the folder with its subfolders when it exists; a file that can't be read is
        /// logged and skipped.
        /// </summary>
        internal static void CopyFolder(string source, string target)
        {
            if (!Directory.Exists(source))
            {
                return;
            }

            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                CopyFile(file, Path.Combine(target, Path.GetDirectoryName(file).Substring(source.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)));
            }
        }

        private static void CopyFile(string file, string targetFolder)
        {
            try
            {
                if (File.Exists(file))
                {
                    Directory.CreateDirectory(targetFolder);
                    File.Copy(file, Path.Combine(targetFolder, Path.GetFileName(file)), true);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteRecord(string.Format("Copying {0}: {1}", file, ex.Message));
            }
        }

        private static T Read<T>(Func<T> read, T unknown)
        {
            try
            {
                return read();
            }
            catch (Exception)
            {
                return unknown;
            }
        }
    }
}
