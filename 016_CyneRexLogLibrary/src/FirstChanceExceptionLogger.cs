/*
 * A single process-wide object that passes an exception and its formatted message to NLog at Debug
 * level, under a fixed logger name. The private constructor and the Lazy field make Instance build
 * that object once, on first use.
 */
using System;
using NLog;

namespace CyneRex.LogLibrary
{
    public class FirstChanceExceptionLogger
    {
        private readonly Logger _log = LogManager.GetLogger("CyneRex.LogLibrary.FirstChanceExceptionLogger");

        public static FirstChanceExceptionLogger Instance
        {
            get { return _instance.Value; }
        }

        private FirstChanceExceptionLogger()
        {
        }

        public void Write(Exception ex, string message, params object[] args)
        {
            _log.Debug(ex, message, args);
        }

        private static readonly Lazy<FirstChanceExceptionLogger> _instance = new Lazy<FirstChanceExceptionLogger>(() => new FirstChanceExceptionLogger());
    }
}
