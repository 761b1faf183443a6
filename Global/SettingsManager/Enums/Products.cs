namespace Global.SettingsManager.Enums
{
    /// <summary>
    /// Продукт, чья папка настроек используется.
    /// </summary>
    public enum Products
    {
        ZennoDroid,
        Zennoposter
    }
}
