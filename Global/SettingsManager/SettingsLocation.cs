namespace Global.SettingsManager
{
    /// <summary>
    /// Папки продукта.
    /// </summary>
    public static class SettingsLocation
    {
        /// <summary>
        /// Папка данных продукта: папка настроек (<see cref="SettingsLocationManager.BaseLocation"/>).
        /// </summary>
        public static string AppDataFolder => SettingsLocationManager.Instance.BaseLocation;
    }
}
