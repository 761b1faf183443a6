/*
 * Event arguments that carry one InternalErrorStruct record as AssociatedRecord.
 */
using System;
using System.Reflection;

namespace CyneRex.LogLibrary
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class LogRecordEventArgs : EventArgs
    {
        public InternalErrorStruct AssociatedRecord { get; set; }
    }
}
