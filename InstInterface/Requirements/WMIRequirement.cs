using System;
using System.Management;

namespace InstInterface.Requirements
{
    /// <summary>
    /// Windows Management Instrumentation answers a query.
    /// </summary>
    public class WMIRequirement : ProductRequirement
    {
        public override void Define()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem"))
                {
                    IsAvailable = searcher.Get().Count > 0;
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ToString(), ex);
                IsAvailable = false;
            }
        }

        public override string ToString()
        {
            return "Windows Management Instrumentation";
        }
    }
}
