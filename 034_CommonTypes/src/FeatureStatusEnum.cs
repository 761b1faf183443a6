namespace CommonTypes
{
    /// <summary>
    /// Результат проверки свойства прокси.
    /// </summary>
    public enum FeatureStatusEnum
    {
        Unknown,
        Supported,
        NotSupported
    }
}
