namespace DiagnosticTools.DataTypes
{
    using System.Collections.Generic;

    /// <summary>
    /// An installed program of CyneRex, read from HKCU\Software\CyneRex\{Locale}\{Name}\{Version}.
    /// </summary>
    public class ProgramData
    {
        public string Name { get; set; }

        public string Version { get; set; }

        public string Locale { get; set; }

        public string InstallDir { get; set; }

        public string User { get; set; }

        public HashesChecking HashesChecking { get; set; }

        public List<string> HashesChanged { get; } = new List<string>();

        public List<string> FileAreAbsent { get; } = new List<string>();
    }
}
