/*
 * Base for log-call objects: constructing a derived instance immediately runs the given logging
 * action with its arguments; a null action logs nothing.
 */
using System;
using NLog;

namespace ScrCpyLib.port_scrcpy.c
{
    internal abstract class LOG
    {
        protected static readonly Logger Log = LogManager.GetCurrentClassLogger();

        protected LOG(string message, string arg, Action<string, string> action)
        {
            action?.Invoke(message, arg);
        }

        protected LOG(Exception e, string message, Action<Exception, string> action)
        {
            action?.Invoke(e, message);
        }
    }
}
