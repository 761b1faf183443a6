namespace Global.SettingsManager.Enums
{
    /// <summary>
    /// Программа продукта, у которой своя папка настроек.
    /// </summary>
    public enum Components
    {
        ZennoPoster_ZennoStudio
    }
}
