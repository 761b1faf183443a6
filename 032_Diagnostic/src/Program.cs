/*
 * Collects diagnostic data about the machine and the installed programs, renders it as an HTML
 * report, gathers logs and other files into a temporary folder, and packs that folder into a zip
 * beside the executable. Main drives the sequence: it clears and recreates the Diagnostic folder
 * under the startup path, calls the collectors, passes their dictionaries to CreateHtml, writes
 * report.html, runs the copy steps, then calls Zip and deletes the folder. CreateHtml and Zip each
 * catch and log their own exceptions and still return a value, so Main keeps going after a failure
 * in either. At the end Explorer opens with the archive selected, or an error box is shown.
 */
namespace Diagnostic
{
    using Diagnostic.DataCollectors;
    using DiagnosticTools;
    using DiagnosticTools.DataTypes;
    using Global;
    using Global.SpecialForms;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Static entry class with no fields. All data moves through parameters and locals.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Builds the whole report as one HTML string from the collected dictionaries, with
        /// sections in a fixed order: programs, OS, memory, servers, hardware, software, processes.
        /// A missing key usually prints "N/A". Stored values are cast to specific types
        /// (List&lt;string&gt;, List&lt;ProgramData&gt;, List&lt;LocalDiskData&gt;), so a value of
        /// another type throws. Any exception is logged and the text built up to that point is
        /// returned without its closing tags.
        /// </summary>
        private static string CreateHtml(Dictionary<DiagnosticTools.DataTypes.ZPData, object> zpData, Dictionary<DiagnosticTools.DataTypes.OSData, object> osData, Dictionary<DiagnosticTools.DataTypes.MemoryData, object> memoryData, Dictionary<DiagnosticTools.DataTypes.HardData, string> hardData, Dictionary<DiagnosticTools.DataTypes.SoftData, object> softData, IEnumerable<DiagnosticTools.DataTypes.ProcessData> processes, string serversData)
        {
            // Declared outside the try so that after an exception the catch path can still return
            // the partial report.
            var report = new StringBuilder();
            try
            {
                report.AppendLine("<html>");
                report.AppendLine("<head>");
                report.AppendLine("<title>Report</title>");
                report.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
                report.AppendLine("<style>body, table{font:12px verdana;color:#424242;}</style>");
                report.AppendLine("<style>p{text-indent: 2%}</style>");
                report.AppendLine("<style>div{text-indent: 5%}</style>");
                report.AppendLine("<style> .label { color: #096BDB;}</style>");
                report.AppendLine("<style> .ok { color: #00C907; }</style>");
                report.AppendLine("<style> .not { color: red; }</style>");
                report.AppendLine("<style> .right { text-align:right; }</style>");
                report.AppendLine("<style> .status { text-indent: 8%; }</style>");
                report.AppendLine("<style> .statusOk { text-indent: 11%; color: #00C907; }</style>");
                report.AppendLine("<style> .statusCancel { text-indent: 11%; color:  #096BDB; }</style>");
                report.AppendLine("<style> .statusWarning { text-indent: 11%; color: red; }</style>");
                report.AppendLine("</head>");
                report.AppendLine("<body>");

                // Filled in the programs section with the drive letter of each install directory.
                // The OS section reads it later to tag disks, so the programs section must come
                // first.
                var localDiskNames = new List<string>();

                report.AppendLine("<h2>Information about programs of CyneRex</h2>");
                report.AppendLine(string.Format("<p><b>BuildID:</b> {0}</p>", Global.Config.BuildInfo.BuildId));

                // Duplicate user names are removed and null entries are shown as "N/A". For
                // example ["a", null, "a"] becomes "a, N/A", because Distinct keeps one null and
                // Select then replaces it.
                var value = zpData.ContainsKey(ZPData.ConfigUser) ? string.Join(", ", ((List<string>)zpData[ZPData.ConfigUser]).Distinct().Select(s => s ?? "N/A")) : "N/A";
                report.AppendLine(string.Format("<p><b>All used users:</b> {0}</p>", value));
                // The path is built from the roaming application data folder of the current user
                // and is not read from the collected data.
                report.AppendLine(string.Format("<p><b>AppData path:</b> {0}</p>", string.Format("{0}\\CyneRex", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData))));

                report.AppendLine("<p><b>Installed programs of CyneRex:</b></p>");
                if (zpData.ContainsKey(ZPData.Programs))
                {
                    var programs = (List<ProgramData>)zpData[ZPData.Programs];
                    foreach (var program in programs)
                    {
                        // The first program gets no top padding and each later one gets 10px,
                        // which separates the blocks. The check compares by reference against the
                        // list's first element.
                        var padding = ReferenceEquals(program, programs.FirstOrDefault()) ? 0 : 10;
                        // The format placeholders are out of argument order: {3} is the padding
                        // even though it is passed last.
                        report.AppendLine(string.Format("<div style=\"padding-top: {3}px; padding-bottom:3px;\">{0} {1} {2}</div>", program.Name, program.Version, program.Locale, padding));
                        // Keeps the drive part of each install directory, e.g. "C:\Program
                        // Files\X" gives "C". The disk list below uses these to add the ZenviRex
                        // tag. An empty install directory would throw here, and the catch then
                        // returns the report built so far.
                        localDiskNames.Add(program.InstallDir.Split(new string[] { ":", "\\" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                        report.AppendLine(string.Format("<div class=\"status\"><b>User: </b>{0}</div>", (program.User ?? "N/A")));
                        report.AppendLine(string.Format("<div class=\"status\"><b>Install directory: </b>{0}</div>", program.InstallDir));
                        report.AppendLine(string.Format("<div class=\"status\"><b>AppData directory: </b>{0}</div>", (SoftwareInfoCollector.GetAppDataPath(program.Name, program.Version) ?? "N/A")));
                        // Stays empty for any HashesChecking value other than the three cases
                        // below, which leaves the verification line with no status text.
                        var status = string.Empty;
                        switch (program.HashesChecking)
                        {
                            case HashesChecking.Ok:
                                status = string.Format("<span class=\"statusOk\">OK</span>");
                                break;
                            case HashesChecking.Cancel:
                                status = string.Format("<span class=\"statusCancel\">Cancel</span>");
                                break;
                            case HashesChecking.Warning:
                                status = string.Format("<span class=\"statusWarning\">Warning</span>");
                                break;
                        }
                        report.AppendLine(string.Format("<div class=\"status\"><b>Hashes verification: </b>{0}</div>", status));
                        // The changed and absent file lists are written only in the Warning state.
                        // Each list appears only when it is non-null and has at least one item,
                        // one div per entry.
                        if (program.HashesChecking == HashesChecking.Warning)
                        {
                            if (program.HashesChanged != null && program.HashesChanged.Count > 0)
                            {
                                report.AppendLine(string.Format("<div class=\"status\"><b>Hashes changed:</b></div>"));
                                foreach (var hashesChanged in program.HashesChanged)
                                {
                                    report.AppendLine(string.Format("<div class=\"status\">{0}</div>", hashesChanged));
                                }
                            }

                            if (program.FileAreAbsent != null && program.FileAreAbsent.Count > 0)
                            {
                                report.AppendLine(string.Format("<div class=\"status\"><b>Files are absent:</b></div>"));
                                foreach (var fileAreAbsent in program.FileAreAbsent)
                                {
                                    report.AppendLine(string.Format("<div class=\"status\">{0}</div>", fileAreAbsent));
                                }
                            }
                        }
                    }
                }
                else
                {
                    report.AppendLine(string.Format("<div>N/A</div>"));
                }

                report.AppendLine("<h2>Information about the operating system</h2>");
                value = osData.ContainsKey(OSData.Name) ? osData[OSData.Name].ToString() : "N/A";
                report.AppendLine(string.Format("<p><b>Name:</b> {0}</p>", value));
                value = osData.ContainsKey(OSData.Version) ? osData[OSData.Version].ToString() : "N/A";
                report.AppendLine(string.Format("<p><b>Version:</b> {0}</p>", value));
                value = osData.ContainsKey(OSData.Bit) ? osData[OSData.Bit].ToString() : "N/A";
                // x64 is true when the bit string contains "64", for example "64-bit". A missing
                // key yields "N/A" and therefore false, which hides every x64 row in the software
                // section further down.
                var x64 = value.Contains("64");
                report.AppendLine(string.Format("<p><b>Bit depth:</b> {0}</p>", value));
                value = osData.ContainsKey(OSData.SystemDir) ? osData[OSData.SystemDir].ToString() : "N/A";
                report.AppendLine(string.Format("<p><b>System directory:</b> {0}</p>", value));
                report.AppendLine("<p><b>Local Disks:</b></p>");
                if (osData.ContainsKey(OSData.LocalDisks))
                {
                    var localDisks = (List<LocalDiskData>)osData[OSData.LocalDisks];
                    if (localDisks.Count > 0)
                    {
                        // The system drive letter is taken from SystemDir, for example
                        // "C:\Windows" gives "C". This indexer has no ContainsKey guard, so if
                        // disks are present but SystemDir is missing, the lookup throws and the
                        // report ends here.
                        var leftDiskName = osData[OSData.SystemDir].ToString().Split(new string[] { ":", "\\" }, StringSplitOptions.RemoveEmptyEntries)[0];
                        foreach (var diskData in localDisks)
                        {
                            // Sizes in bytes are divided by 1024 three times and rounded to two
                            // places, so 53687091200 bytes shows as 50 Gb, with the raw byte count
                            // in parentheses. The tags are appended later on the same div.
                            report.Append(string.Format("<div><b>{0}:</b>Filesystem: {1}; free {2} Gb ({3} byte) of {4} Gb ({5} byte); Tags: ", diskData.Name, diskData.FileSystem, Math.Round(diskData.FreeSize / 1024d / 1024d / 1024d, 2), diskData.FreeSize, Math.Round(diskData.Size / 1024d / 1024d / 1024d, 2), diskData.Size));

                            // Names are compared case-insensitively. A system disk gets "System",
                            // plus "ZenviRex" when a program is installed on it. Any other disk
                            // gets "ZenviRex" or else "Other".
                            if (diskData.Name.ToLower() == leftDiskName.ToLower())
                            {
                                report.Append("<span class=\"label\">System</span>");
                                // Adds the program tag after "System" when any recorded install
                                // drive matches this disk, using the same lowercase comparison.
                                if (localDiskNames.Any(s => s.ToLower() == diskData.Name.ToLower()))
                                {
                                    report.AppendLine(", <span class=\"label\">ZenviRex</span>");
                                }
                            }
                            else
                            {
                                // Stays true until the ZenviRex tag is written, so "Other" appears
                                // only for disks with no program installed.
                                var tagWas = true;
                                // Disks that are not the system disk get the program tag when a
                                // program is installed on them, checked the same way as above.
                                if (localDiskNames.Any(s => s.ToLower() == diskData.Name.ToLower()))
                                {
                                    report.AppendLine(string.Format("<span class=\"label\">ZenviRex</span>"));
                                    tagWas = false;
                                }

                                if (tagWas)
                                {
                                    report.AppendLine(string.Format("<span class=\"label\">Other</span>"));
                                }
                            }

                            report.AppendLine("</div>");
                        }
                    }
                    else
                    {
                        report.AppendLine(string.Format("<div>N/A</div>"));
                    }
                }
                else
                {
                    report.AppendLine(string.Format("<div>N/A</div>"));
                }

                // The remaining OS fields print whatever ToString gives for the stored object. No
                // formatting is applied here.
                value = osData.ContainsKey(OSData.Time) ? osData[OSData.Time].ToString() : "N/A";
                report.AppendLine(string.Format("<p><b>Time:</b> {0}</p>", value));
                value = osData.ContainsKey(OSData.UTCLocal) ? osData[OSData.UTCLocal].ToString() : "N/A";
                report.AppendLine(string.Format("<p><b>UTC Local:</b> {0}</p>", value));
                value = osData.ContainsKey(OSData.UTCNTP) ? osData[OSData.UTCNTP].ToString() : "N/A";
                report.AppendLine(string.Format("<p><b>UTC NTP:</b> {0}</p>", value));
                value = osData.ContainsKey(OSData.Calendar) ? osData[OSData.Calendar].ToString() : "N/A";
                report.AppendLine(string.Format("<p><b>Calendar:</b> {0}</p>", value));

                report.AppendLine("<h2>Information about the memory</h2>");

                report.AppendLine("<p><b>Physical:</b></p>");
                // Memory values are printed as stored with a "Mb" suffix. No conversion happens
                // here, so the collector must already supply megabytes.
                value = memoryData.ContainsKey(MemoryData.PhysicalTotal) ? memoryData[MemoryData.PhysicalTotal].ToString() : "N/A";
                report.AppendLine(string.Format("<div>Total: {0} Mb</div>", value));
                value = memoryData.ContainsKey(MemoryData.PhysicalAvailable) ? memoryData[MemoryData.PhysicalAvailable].ToString() : "N/A";
                report.AppendLine(string.Format("<div>Available: {0} Mb</div>", value));

                report.AppendLine("<p><b>Commit:</b></p>");
                value = memoryData.ContainsKey(MemoryData.CommitLimit) ? memoryData[MemoryData.CommitLimit].ToString() : "N/A";
                report.AppendLine(string.Format("<div>Limit: {0} Mb</div>", value));
                value = memoryData.ContainsKey(MemoryData.CommitTotal) ? memoryData[MemoryData.CommitTotal].ToString() : "N/A";
                report.AppendLine(string.Format("<div>Total: {0} Mb</div>", value));

                report.AppendLine("<p><b>Process:</b></p>");
                // Process, thread and handle counts are printed as stored, with no unit.
                value = memoryData.ContainsKey(MemoryData.ProcessCount) ? memoryData[MemoryData.ProcessCount].ToString() : "N/A";
                report.AppendLine(string.Format("<div>Process Count: {0}</div>", value));
                value = memoryData.ContainsKey(MemoryData.ThreadCount) ? memoryData[MemoryData.ThreadCount].ToString() : "N/A";
                report.AppendLine(string.Format("<div>Thread Count: {0}</div>", value));
                value = memoryData.ContainsKey(MemoryData.HandlesCount) ? memoryData[MemoryData.HandlesCount].ToString() : "N/A";
                report.AppendLine(string.Format("<div>Handles Count: {0}</div>", value));

                report.AppendLine("<h2>Information connection to auth servers</h2>");
                // The servers section is inserted exactly as given, so it must already be HTML.
                // Nothing here escapes or wraps it.
                report.AppendLine(serversData);

                report.AppendLine("<h2>Information about hardware</h2>");
                // Hardware entries are multi-line strings. Each CRLF-separated line becomes its
                // own div and blank lines are dropped. A missing key gives a single "N/A" div.
                value = hardData.ContainsKey(HardData.CPUs) ? hardData[HardData.CPUs] : "N/A";
                report.AppendLine("<p><b>CPUs:</b></p>");

                var items = value.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var str in items)
                {
                    report.AppendLine(string.Format("<div>{0}</div>", str));
                }

                value = hardData.ContainsKey(HardData.RAMs) ? hardData[HardData.RAMs] : "N/A";
                report.AppendLine("<p><b>RAM:</b></p>");

                items = value.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var str in items)
                {
                    report.AppendLine(string.Format("<div>{0}</div>", str));
                }

                value = hardData.ContainsKey(HardData.TotalMemmorySize) ? hardData[HardData.TotalMemmorySize] : "N/A";
                // The size is printed as stored with a "Gb" suffix, so the collector must supply
                // gigabytes.
                report.AppendLine(string.Format("<p><div><b>Total size:</b> {0} Gb</div><p>", value));

                // Video cards, hard drives and logical drives follow the same CRLF split as the
                // CPU and RAM lists above.
                value = hardData.ContainsKey(HardData.VideoCards) ? hardData[HardData.VideoCards] : "N/A";
                report.AppendLine(string.Format("<p><b>Video Cards:</b></p>"));

                items = value.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var str in items)
                {
                    report.AppendLine(string.Format("<div>{0}</div>", str));
                }

                value = hardData.ContainsKey(HardData.HardDrives) ? hardData[HardData.HardDrives] : "N/A";
                report.AppendLine(string.Format("<p><b>Hard Drives:</b></p>"));

                items = value.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var str in items)
                {
                    report.AppendLine(string.Format("<div>{0}</div>", str));
                }

                value = hardData.ContainsKey(HardData.LogicalDrives) ? hardData[HardData.LogicalDrives] : "N/A";
                report.AppendLine(string.Format("<p><b>Logical Drives:</b></p>"));

                items = value.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var str in items)
                {
                    report.AppendLine(string.Format("<div>{0}</div>", str));
                }

                report.AppendLine("<h2>Information about installed programs and services</h2>");
                value = softData.ContainsKey(SoftData.DotNetVersion) ? softData[SoftData.DotNetVersion].ToString() : "N/A";
                report.AppendLine("<p><b>Versions of. Net Framework:</b></p>");

                // Unlike the hardware lists, this split accepts both CRLF and bare LF, so either
                // line ending gives one div per version.
                items = value.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var str in items)
                {
                    report.AppendLine(string.Format("<div>{0}</div>", str));
                }

                value = softData.ContainsKey(SoftData.Antivirus) ? softData[SoftData.Antivirus].ToString() : "N/A";

                report.AppendLine("<p><b>Antivirus:</b></p>");
                // The antivirus string is split on square brackets. "[A][B]" gives two divs, "A"
                // and "B", and any text outside brackets becomes its own div as well.
                items = value.Split(new string[] { "[", "]" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var str in items)
                {
                    report.AppendLine(string.Format("<div>{0}</div>", str));
                }

                report.AppendLine("<p><b>Additional software:</b></p>");

                // Visual C++ 2005
                value = softData.ContainsKey(SoftData.VC2005Installed) ? softData[SoftData.VC2005Installed].ToString() : "N/A";
                // Each runtime row reads its flag as a string and shows Installed only when it
                // equals "true" exactly, case included. A missing key gives "N/A", and that or any
                // other text shows Not installed.
                report.AppendLine(string.Format("<div>Visual C++ redistributable 2008: {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));

                // Visual C++ 2010 x86
                value = softData.ContainsKey(SoftData.VC2010x86Installed) ? softData[SoftData.VC2010x86Installed].ToString() : "N/A";
                // The x86 rows are always written, whatever bit depth was detected.
                report.AppendLine(string.Format("<div>Visual C++ redistributable 2010 (x86): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));

                // Visual C++ 2010 x64
                if (x64)
                {
                    // The x64 rows appear only when the bit string contained "64". On other
                    // systems these rows are omitted altogether and are not listed as Not
                    // installed.
                    value = softData.ContainsKey(SoftData.VC2010x64Installed) ? softData[SoftData.VC2010x64Installed].ToString() : "N/A";
                    report.AppendLine(string.Format("<div>Visual C++ redistributable 2010 (x64): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));
                }

                // Visual C++ 2013 x86
                value = softData.ContainsKey(SoftData.VC2013x86Installed) ? softData[SoftData.VC2013x86Installed].ToString() : "N/A";
                // Same exact "true" comparison as the rows above, for the x86 entry of this
                // runtime.
                report.AppendLine(string.Format("<div>Visual C++ redistributable 2013 (x86): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));

                // Visual C++ 2013 x64
                if (x64)
                {
                    // Guarded by the same x64 flag as the other x64 rows.
                    value = softData.ContainsKey(SoftData.VC2013x64Installed) ? softData[SoftData.VC2013x64Installed].ToString() : "N/A";
                    report.AppendLine(string.Format("<div>Visual C++ redistributable 2013 (x64): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));
                }

                // Visual C++ 2015 x86
                value = softData.ContainsKey(SoftData.VC2015x86Installed) ? softData[SoftData.VC2015x86Installed].ToString() : "N/A";
                report.AppendLine(string.Format("<div>Visual C++ redistributable 2015 (x86): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));

                // Visual C++ 2015 x64
                if (x64)
                {
                    value = softData.ContainsKey(SoftData.VC2015x64Installed) ? softData[SoftData.VC2015x64Installed].ToString() : "N/A";
                    report.AppendLine(string.Format("<div>Visual C++ redistributable 2015 (x64): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));
                }

                // Visual C++ 2017 x86
                value = softData.ContainsKey(SoftData.VC2017x86Installed) ? softData[SoftData.VC2017x86Installed].ToString() : "N/A";
                report.AppendLine(string.Format("<div>Visual C++ redistributable 2017 (x86): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));

                // Visual C++ 2017 x64
                if (x64)
                {
                    value = softData.ContainsKey(SoftData.VC2017x64Installed) ? softData[SoftData.VC2017x64Installed].ToString() : "N/A";
                    report.AppendLine(string.Format("<div>Visual C++ redistributable 2017 (x64): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));
                }

                // Visual C++ 2015-2019 x86
                value = softData.ContainsKey(SoftData.VC2015_2019x86Installed) ? softData[SoftData.VC2015_2019x86Installed].ToString() : "N/A";

                // The combined runtime entry is read from its own key, separate from the
                // single-year 2015 and 2017 keys above.
                report.AppendLine(string.Format("<div>Visual C++ redistributable 2015-2019 (x86): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));

                // Visual C++ 2015-2019 x64
                if (x64)
                {
                    value = softData.ContainsKey(SoftData.VC2015_2019x64Installed) ? softData[SoftData.VC2015_2019x64Installed].ToString() : "N/A";
                    report.AppendLine(string.Format("<div>Visual C++ redistributable 2015-2019 (x64): {0}</div>", (value == "true" ? "<span class=\"ok\">Installed</span>" : "<span class=\"not\">Not installed</span>")));
                }

                report.AppendLine("<p><b>Other software:</b></p>");
                // If the key is missing, nothing is printed under the heading, whereas most other
                // sections print "N/A" in that case.
                if (softData.ContainsKey(SoftData.OtherSoftware))
                {
                    foreach (var otherSoft in (List<string>)softData[SoftData.OtherSoftware])
                    {
                        report.AppendLine(string.Format("<div>{0}</div>", otherSoft));
                    }
                }

                report.AppendLine("<h2>Information about running processes</h2>");
                // The header cells are in the same order as the cells of each process row written
                // below.
                report.AppendLine("<table valign=\"top\">");
                report.AppendLine("<tr>");
                report.AppendLine("<th>Process name</th>");
                report.AppendLine("<th>PID</th>");
                report.AppendLine("<th>CPU (%)</th>");
                report.AppendLine("<th>Memory (mb)</th>");
                report.AppendLine("<th>Threads</th>");
                report.AppendLine("<th>Handles</th>");
                report.AppendLine("<th>Module path</th>");
                report.AppendLine("<th>Args</th>");
                report.AppendLine("<th>Priority</th>");
                report.AppendLine("</tr>");

                // The highlight threshold is half of one core's share of total CPU. With 4
                // processors it is 100 / 4 / 2 = 12.5, so a process at 12.5% or more gets a
                // reddish row background.
                var forwarningInRed = (100d / Environment.ProcessorCount) / 2d;
                // The processes sequence is enumerated only here, once. An empty sequence leaves a
                // table with just its header row.
                foreach (var item in processes)
                {
                    report.AppendLine(
                        string.Format(
                            "<tr{0}><td>{1}</td><td class=\"right\">{2}</td><td class=\"right\">{3}</td><td class=\"right\">{4}</td><td class=\"right\">{5}</td><td class=\"right\">{6}</td><td>{7}</td><td>{8}</td><td>{9}</td></tr>",
                            (item.CPU < forwarningInRed ? "" : " bgcolor=\"#eea899\""),
                            item.Name, item.Id, item.CPU, item.Size, item.ThreadCount, item.HandleCount, item.MainModulesPath, item.ArgsToString(), item.Priority));
                }

                report.AppendLine("</table>");

                report.AppendLine("</body>");
                report.AppendLine("</html>");
            }
            catch (Exception ex)
            {
                // The error is only logged. The caller receives the partial string, and Main
                // treats it as a report unless it is blank.
                Logger.Instance.WriteRecord("Error in creating html report:\r\n" + ex);
            }

            return report.ToString();
        }

        /// <summary>
        /// Packs every file under path into a new zip beside the executable, skipping directories
        /// whose path contains "LocaleMetaData". The path is returned in every case, including
        /// after a logged exception. It is empty only if the exception came before the first
        /// assignment.
        /// </summary>
        private static string Zip(string path)
        {
            var zipPath = string.Empty;
            try
            {
                zipPath = string.Format("{0}\\report.zip", Application.StartupPath);

                // Picks the first free name: report.zip, then "report (1).zip", "report (2).zip"
                // and so on. Existing archives in the startup folder are therefore never
                // overwritten.
                var index = 0;
                while (File.Exists(zipPath))
                {
                    index++;
                    zipPath = string.Format("{0}\\report ({1}).zip", Application.StartupPath, index);
                }

                // foundPaths1 is the work stack for the directory walk. foundPaths2 records every
                // directory accepted, starting with the root, so the root's own files are archived
                // too.
                var foundPaths1 = new List<string>() { path };
                var foundPaths2 = new List<string>() { path };

                while (foundPaths1.Count != 0)
                {
                    // Pops from the end, which makes the walk depth-first. The order only affects
                    // the order of entries in the archive.
                    var currentItem = foundPaths1[foundPaths1.Count - 1];
                    foundPaths1.RemoveAt(foundPaths1.Count - 1);

                    // For the root, this check stops its subdirectories from being scanned when
                    // the root path itself contains the marker, but the root's own files are still
                    // archived because it is already in foundPaths2.
                    if (!currentItem.Contains("LocaleMetaData"))
                    {
                        var array = new List<string>(Directory.GetDirectories(currentItem));
                        if (array.Count > 0)
                        {
                            foreach (var item in array)
                            {
                                // A matching directory is neither descended into nor listed for
                                // files. The test is a substring match on the full path, so it
                                // also catches names that merely contain the marker.
                                if (!item.Contains("LocaleMetaData"))
                                {
                                    foundPaths1.Add(item);
                                    foundPaths2.Add(item);
                                }
                            }
                        }
                    }
                }

                // Only files directly inside each recorded directory are taken here, because the
                // walk above already collected every subdirectory, and each file is listed once.
                var foundPaths = new List<string>();
                foreach (var foundPath in foundPaths2)
                {
                    foundPaths.AddRange(Directory.GetFiles(foundPath));
                }

                // leaveOpen is false, so disposing the archive also closes the file stream. Entry
                // names are written as UTF-8, which keeps non-ASCII file names intact.
                using (var archive = new ZipArchive(File.Create(zipPath), ZipArchiveMode.Create, false, Encoding.UTF8))
                {
                    // Rebuilds path with a trailing backslash. "C:\App\Diagnostic" splits into
                    // three parts, and each part gets a backslash appended, giving
                    // "C:\App\Diagnostic\".
                    string ratePath = path.Split('\\').Aggregate(string.Empty, (current, t) => current + t + "\\");

                    foreach (var sourcePath in foundPaths)
                    {
                        // Removing that prefix turns each file path into the entry name relative
                        // to the folder. For example "C:\App\Diagnostic\logs\a.txt" becomes
                        // "logs\a.txt". Replace removes every occurrence of the prefix, not only
                        // the leading one.
                        var finelPath = sourcePath.Replace(Path.DirectorySeparatorChar, '\\').Replace(ratePath.Replace(Path.DirectorySeparatorChar, '\\'), "");
                        // Each entry uses the default compression level, and its folder structure
                        // comes from the backslashes in its name.
                        var entry = archive.CreateEntry(finelPath);
                        // Every source file is opened for reading and closed before the next one,
                        // so only one source handle is open at a time.
                        using (var fs = File.OpenRead(sourcePath))
                        {
                            using (var stream = entry.Open())
                            {
                                fs.CopyTo(stream);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteRecord(string.Format("Data archiving:\r\n{0}", ex));
            }

            return zipPath;
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for the splash window and the message
        /// boxes.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // An exception not handled inside the helpers ends up here, and its full text is shown
            // in an error box.
            try
            {
                // The splash stays up for the whole run and is disposed when the block exits,
                // including through the early return.
                using (var splash = new Splash("Analyzing. Wait ...", true, new Point()))
                {
                    var zipFile = string.Empty;

                    // создаем папку для трансфера диагностических файлов
                    var tempFolderPath = string.Format("{0}\\Diagnostic", Application.StartupPath);
                    // The folder is deleted first so the archive holds only files from this run.
                    // After the delete, the existence check that follows always passes.
                    if (Directory.Exists(tempFolderPath))
                    {
                        Directory.Delete(tempFolderPath, true);
                    }

                    if (!Directory.Exists(tempFolderPath))
                    {
                        Directory.CreateDirectory(tempFolderPath);
                    }

                    // получаем инфу
                    var zpData = SoftwareInfoCollector.GetZPInformation();
                    // The collectors run one after another on this thread. zpData is kept because
                    // several copy steps below receive it in addition to CreateHtml.
                    var osData = SoftwareInfoCollector.GetOSInaformation();
                    var memoryData = SoftwareInfoCollector.GetMemoryInaformation();
                    var hardData = HardwareInfoCollector.GetHardInformation();
                    var softData = SoftwareInfoCollector.GetSoftInformation();
                    var processesData = SoftwareInfoCollector.GetActiveProcesses();
                    var serversData = SoftwareInfoCollector.GetServersData();

                    // формируем html и проверяем формирования отчета
                    var html = CreateHtml(zpData, osData, memoryData, hardData, softData, processesData, serversData); // выполняем формирование отчета в формате html

                    // A blank report stops the run before any file is written or archived. The
                    // empty folder created above is left in place.
                    if (string.IsNullOrWhiteSpace(html))
                    {
                        return;
                    }

                    // сохраняем html
                    using (var sw = new StreamWriter(string.Format("{0}\\report.html", tempFolderPath), false, Encoding.UTF8))
                    {
                        sw.Write(html);
                    }

                    //logs
                    SoftwareInfoCollector.CopyZPLogs(tempFolderPath, zpData);
                    // Each copy step writes into the temporary folder, and all of them must finish
                    // before Zip reads that folder.
                    SoftwareInfoCollector.CopyVsExtLogs(tempFolderPath);
                    SoftwareInfoCollector.CopyVisualStudioLogs(tempFolderPath);
                    SoftwareInfoCollector.CopyBSLogs(tempFolderPath, zpData);
                    SoftwareInfoCollector.CopyInstallerLog(tempFolderPath);
                    SoftwareInfoCollector.CopyOSLogs(tempFolderPath);
                    SoftwareInfoCollector.CopyGlobalsettngs(tempFolderPath, zpData);
                    SoftwareInfoCollector.CopyAdditionalFiles(tempFolderPath, zpData);
                    SoftwareInfoCollector.CopyLayouts(tempFolderPath, zpData);
                    SoftwareInfoCollector.CopyMiniDumpsFiles(tempFolderPath);

                    // Stack traces are the last files added before archiving, and this step also
                    // receives zpData.
                    StackTracesCollector.CopyStackTraces(tempFolderPath, zpData);

                    // Zip reads the folder, so it must run before the folder is deleted on the
                    // next lines.
                    zipFile = Zip(tempFolderPath); // сохраняем архив

                    // Removing the folder leaves the archive as the only output of the run.
                    if (Directory.Exists(tempFolderPath))
                    {
                        Directory.Delete(tempFolderPath, true);
                    }

                    // The path is empty only when Zip failed before choosing a name. A path
                    // returned after a later failure still opens Explorer.
                    if (!string.IsNullOrWhiteSpace(zipFile))
                    {
                        try
                        {
                            // The /select argument makes Explorer open the containing folder with
                            // the archive highlighted. A failure to start Explorer is ignored
                            // because the archive is already on disk.
                            Process.Start("explorer.exe", string.Format("/select, \"{0}\"", zipFile));
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        // Shown only when Zip returned no path at all.
                        MessageBox.Show("Error in archiving the diagnostics results", "Diagnostic error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is shown to the user because
                // nothing else reports the failure.
                MessageBox.Show(ex.ToString(), "Diagnostic error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
