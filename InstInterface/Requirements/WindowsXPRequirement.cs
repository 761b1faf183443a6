using System;

namespace InstInterface.Requirements
{
    /// <summary>
    /// Windows of at least MinVersion; on any other system the inspection stops here.
    /// </summary>
    public class WindowsXPRequirement : ProductRequirement
    {
        public string MinVersion { get; set; }

        public override void Define()
        {
            OperatingSystem system = Environment.OSVersion;
            IsAvailable = system.Platform == PlatformID.Win32NT && system.Version >= new Version(MinVersion);
            BreakProccess = !IsAvailable;
        }

        public override string ToString()
        {
            return "Windows " + MinVersion;
        }
    }
}
