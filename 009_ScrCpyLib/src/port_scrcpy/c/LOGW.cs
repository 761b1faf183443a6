namespace ScrCpyLib.port_scrcpy.c
{
    /// <summary>
    /// Writes a warning; "%s" in the message takes the argument.
    /// </summary>
    internal class LOGW : LOG
    {
        internal LOGW(string message) : base(message, null, (m, a) => Log.Warn(m))
        {
        }

        internal LOGW(string message, string arg) : base(message, arg, (m, a) => Log.Warn(m.Replace("%s", a)))
        {
        }
    }
}
