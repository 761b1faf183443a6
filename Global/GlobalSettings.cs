using System.IO;
using Global.SettingsManager;

namespace Global
{
    /// <summary>
    /// Настройки продукта из папки настроек (<see cref="SettingsLocationManager"/>).
    /// </summary>
    public static class GlobalSettings
    {
        private const string SettingsFileName = "Settings.xml";

        /// <summary>
        /// null до вызова <see cref="Init"/>.
        /// </summary>
        public static SettingsFile Settings { get; private set; }

        /// <summary>
        /// Время ожидания ответа инстанса на команду, в минутах.
        /// </summary>
        public static int InstanceCommandTimeout { get; set; } = 5;

        /// <summary>
        /// Загружает файл настроек; reload перечитывает уже загруженный.
        /// </summary>
        public static void Init(bool reload)
        {
            if (Settings == null || reload)
                Settings = new SettingsFile(Path.Combine(SettingsLocationManager.Instance.BaseLocation, SettingsFileName));
        }
    }
}
