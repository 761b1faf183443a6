/*
 * Compacts the large object heap on a timer whenever a setting allows it. Start converts the
 * interval setting from minutes to milliseconds and arms a one-shot timer. Each callback checks
 * the switch, compacts if it is on, and then re-arms the timer. All state is static and shared by
 * the single lazily created instance.
 */
using System;
using System.Runtime;
using System.Threading;
using NLog;
using Global;

namespace CommonTypes
{
    /// <summary>
    /// Синглтон чистит кучу больших объектов
    /// </summary>

    public class GcLohCleaner
    {
        /// <summary>
        /// Private, so the Lazy factory below is the only way to get an instance.
        /// </summary>
        GcLohCleaner() { }

        static readonly NLog.Logger _log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Инстанс
        /// </summary>
        public static GcLohCleaner Instance { get { return _singleton.Value; } }

        /// <summary>
        ///  инициализация синглтона
        /// </summary>
        static readonly Lazy<GcLohCleaner> _singleton =
            new Lazy<GcLohCleaner>(() => new GcLohCleaner());

        /// <summary>
        /// таймер, чтобы держался метод, таимаут
        /// </summary>
        static Timer _timer;
        static int _timerTimeout;

        /// <summary>
        /// Запуск очистки
        /// </summary>
        public void Start()
        {
            _timerTimeout = (int)TimeSpan
            .FromMinutes(Global.GlobalSettings.Settings.ReadSetting<int>("ProxyChecker",
            "Parsing", "GCLargeObjectTimeoutMin", 5))
            .TotalMilliseconds;
            // A period of Timeout.Infinite makes the timer fire once; the callback's finally block
            // reschedules it. With a setting of 5, the due time is 5 × 60000 = 300000 ms.
            _timer = new Timer(GC_LOH, null, _timerTimeout, Timeout.Infinite);
        }

        static void GC_LOH(object state)
        {
            try
            {
                // Returning here still runs the finally block, so with the switch off the timer
                // keeps being re-armed and the switch is read again on every tick.
                if (!Global.GlobalSettings.Settings.ReadSetting<bool>("ProxyChecker", "Parsing", "UseGCLargeObject",
                    false)) return;

                _log.Trace("Clear large objects heap in");
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
                // CompactOnce applies only to the next blocking full collection, after which the
                // runtime resets the mode, so it is set again before each GC.Collect.
                GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                _log.Trace("Clear large objects heap out");
            }
            catch (Exception e)
            {
                _log.Debug(e, "Error GC large objects");
            }
            finally
            {
                // The interval is reread on every run, so a changed setting takes effect at the
                // next scheduling.
                _timerTimeout = (int)TimeSpan
                        .FromMinutes(Global.GlobalSettings.Settings.ReadSetting<int>("ProxyChecker", "Parsing", "GCLargeObjectTimeoutMin", 5))
                        .TotalMilliseconds;
                _timer.Change(_timerTimeout, Timeout.Infinite);
            }
        }
    }
}
