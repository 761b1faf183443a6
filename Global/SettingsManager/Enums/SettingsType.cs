namespace Global.SettingsManager.Enums
{
    /// <summary>
    /// Папки внутри папки настроек.
    /// </summary>
    public enum SettingsType
    {
        ChilkatSharp
    }
}
