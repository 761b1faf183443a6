using System.Linq;
using NLog;

namespace Global.Utilities
{
    /// <summary>
    /// Настройки журнала NLog.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Читает конфигурацию NLog; update применяет её заново к созданным логгерам.
        /// true - включён подробный журнал (хоть одно правило пишет уровень Trace).
        /// </summary>
        public static bool ReadAndUpdateNLogConfig(bool update)
        {
            var config = LogManager.Configuration;
            if (config == null)
                return false;
            if (update)
                LogManager.ReconfigExistingLoggers();
            return config.LoggingRules.Any(rule => rule.IsLoggingEnabledForLevel(LogLevel.Trace));
        }
    }
}
