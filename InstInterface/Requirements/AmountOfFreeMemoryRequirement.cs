using System;
using Microsoft.VisualBasic.Devices;

namespace InstInterface.Requirements
{
    /// <summary>
    /// At least NeedFreeMemory megabytes of free physical memory.
    /// </summary>
    public class AmountOfFreeMemoryRequirement : ProductRequirement
    {
        public long NeedFreeMemory { get; set; }

        public override void Define()
        {
            try
            {
                IsAvailable = new ComputerInfo().AvailablePhysicalMemory / 1048576 >= (ulong)NeedFreeMemory;
            }
            catch (Exception ex)
            {
                Logger.Write(ToString(), ex);
                IsAvailable = false;
            }
        }

        public override string ToString()
        {
            return NeedFreeMemory + " MB of free memory";
        }
    }
}
