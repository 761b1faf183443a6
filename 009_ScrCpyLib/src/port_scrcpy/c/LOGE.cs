using System;

namespace ScrCpyLib.port_scrcpy.c
{
    internal class LOGE : LOG
    {
        internal LOGE(Exception e, string message) : base(e, message, (ex, m) => Log.Error(ex, m))
        {
        }
    }
}
