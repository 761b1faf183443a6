namespace Global.EnumTypes
{
    /// <summary>
    /// Страница справки, которую открывает элемент интерфейса.
    /// </summary>
    public enum HelpLinks
    {
        None,
        LogControl
    }
}
