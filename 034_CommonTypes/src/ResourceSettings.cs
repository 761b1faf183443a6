namespace CommonTypes
{
    /// <summary>
    /// Настройки ресурса со списками прокси.
    /// </summary>
    public class ResourceSettings
    {
    }
}
