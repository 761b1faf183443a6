namespace Diagnostic.DataCollectors
{
    using DiagnosticTools;
    using DiagnosticTools.DataTypes;
    using Microsoft.VisualBasic.Devices;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Management;

    public static class HardwareInfoCollector
    {
        /// <summary>
        /// Each value is one line per device, lines separated by CRLF. A value that can't be read
        /// is left out, and the report shows it as "N/A".
        /// </summary>
        public static Dictionary<HardData, string> GetHardInformation()
        {
            var data = new Dictionary<HardData, string>();

            AddQuery(data, HardData.CPUs, "SELECT Name, NumberOfCores, NumberOfLogicalProcessors, MaxClockSpeed FROM Win32_Processor");
            if (!data.ContainsKey(HardData.CPUs))
            {
                data.Add(HardData.CPUs, string.Format("Logical processors: {0}", Environment.ProcessorCount));
            }

            AddQuery(data, HardData.RAMs, "SELECT Manufacturer, PartNumber, Capacity, Speed FROM Win32_PhysicalMemory");
            AddQuery(data, HardData.VideoCards, "SELECT Name, AdapterRAM, DriverVersion, VideoModeDescription FROM Win32_VideoController");
            AddQuery(data, HardData.HardDrives, "SELECT Model, InterfaceType, MediaType, Size FROM Win32_DiskDrive");

            try
            {
                data.Add(HardData.TotalMemmorySize, Math.Round(new ComputerInfo().TotalPhysicalMemory / 1024d / 1024d / 1024d, 2).ToString());
                data.Add(HardData.LogicalDrives, string.Join("\r\n", DriveInfo.GetDrives().Select(d => d.IsReady
                    ? string.Format("{0} ({1}, {2}): free {3} of {4} bytes", d.Name, d.DriveType, d.DriveFormat, d.TotalFreeSpace, d.TotalSize)
                    : string.Format("{0} ({1}): not ready", d.Name, d.DriveType))));
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteRecord("Hardware information:\r\n" + ex);
            }

            return data;
        }

        /// <summary>
        /// Runs a WMI query. Throws where WMI has no provider.
        /// </summary>
        internal static List<ManagementBaseObject> Query(string query, string scope = @"root\CIMV2")
        {
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                return searcher.Get().Cast<ManagementBaseObject>().ToList();
            }
        }

        private static void AddQuery(Dictionary<HardData, string> data, HardData key, string query)
        {
            try
            {
                var lines = Query(query).Select(o => string.Join("; ", o.Properties.Cast<PropertyData>().Select(p => string.Format("{0}: {1}", p.Name, p.Value))));
                data.Add(key, string.Join("\r\n", lines));
            }
            catch (Exception ex)
            {
                Logger.Instance.WriteRecord(string.Format("{0} from WMI: {1}", key, ex.Message));
            }
        }
    }
}
