/*
 * Gives one process-wide logging front over two NLog loggers: a general logger whose methods
 * forward each level unchanged, and an execution logger written through Exec at Debug level.
 * PutMessage builds an execution message by picking a word form from the upper attempt bound and
 * one of four formats from the active flag and whether the attempts form a range.
 */
using System;
using ZenbeNor.Properties;


namespace ZenbeNor
{
    public class SchedulerLogger
    {
        /// <summary>
        /// Lazy with a factory defaults to thread-safe creation, so concurrent first calls still
        /// get a single instance.
        /// </summary>
        private static readonly Lazy<SchedulerLogger> _instance = new Lazy<SchedulerLogger>(() => new SchedulerLogger());

        public static SchedulerLogger Instance => _instance.Value;

        /// <summary>
        /// The logger names are what NLog configuration rules match on to route output.
        /// </summary>
        private readonly NLog.Logger _log = NLog.LogManager.GetLogger("ZenbeNor.SchedulerLogger");
        private readonly NLog.Logger _logExec = NLog.LogManager.GetLogger("ZenbeNor.SchedulerExecution");

        private SchedulerLogger()
        {
        }

        public void Debug(string message)
        {
            _log.Debug(message);
        }

        public void Debug(Exception ex, string message)
        {
            _log.Debug(ex, message);
        }

        public void Trace(string message)
        {           
            _log.Trace(message);
        }

        public void Trace(Exception ex, string message)
        {
            _log.Trace(ex, message);
        }

        public void Info(string message)
        {
            _log.Info(message);
        }

        public void Error(Exception ex, string message)
        {
            _log.Error(ex, message);
        }

        public void Warn(Exception ex, string message)
        {
            _log.Warn(ex, message);
        }

        public void Exec(string message)
        {
            _logExec.Debug(message);
        }

        /// <summary>
        /// Serializes PutMessage across threads, so one message is built and written at a time.
        /// </summary>
        static readonly object _syncObj = new object();

        public static void PutMessage(Guid guid, DateTime scheduleTime, Common.Range attempts, bool isActive)
        {
            lock (_syncObj)
            {
                string atts;
                // The form is chosen from the last digits of attempts.To: 11–14 gives попыток, an
                // ending of 1 gives попытка, 2–4 gives попытки, and everything else gives попыток.
                // For example, 12 → попыток, 21 → попытка, 23 → попытки, 10 → попыток.
                if (attempts.To % 100 > 10 && attempts.To % 100 <= 14)
                    atts = ZenbeNorStringResources.попыток;
                else if (attempts.To % 10 == 1)
                    atts = ZenbeNorStringResources.попытка;
                else if (attempts.To % 10 > 1 && attempts.To % 10 <= 4)
                    atts = ZenbeNorStringResources.попытки;
                else
                    atts = ZenbeNorStringResources.попыток;

                // The range formats receive both From and To; the single-value formats receive
                // only From.
                if (isActive)
                {
                    if (attempts.IsRange)
                        Instance.Exec(string.Format(ZenbeNorStringResources.guid_сработал_scheduletimetoshort, guid, scheduleTime.ToShortDateString(), scheduleTime.ToLongTimeString(), attempts.From, attempts.To, atts));
                    else
                        Instance.Exec(string.Format(ZenbeNorStringResources.guid_сработал_scheduletimetoshort9071fe3f_ba65_4d5b_8479_a0a387aff0aa, guid, scheduleTime.ToShortDateString(), scheduleTime.ToLongTimeString(), attempts.From, atts));
                }
                else
                {
                    if (attempts.IsRange)
                        Instance.Exec(string.Format(ZenbeNorStringResources.guid_сработал_scheduletimetoshort9a60b9c2_6e2e_44c9_883f_e119fdc3117c, guid, scheduleTime.ToShortDateString(), scheduleTime.ToLongTimeString(), attempts.From, attempts.To, atts));
                    else
                        Instance.Exec(string.Format(ZenbeNorStringResources.guid_сработал_scheduletimetoshortddd06a98_7d4f_45f2_84c5_9125195f950e, guid, scheduleTime.ToShortDateString(), scheduleTime.ToLongTimeString(), attempts.From, atts));
                }
            }
        }
    }
}
