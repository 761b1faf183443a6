namespace CommonTypes
{
    /// <summary>
    /// Как правило проверяет страницу.
    /// </summary>
    public enum CheckRuleType
    {
        Contains,
        NotContains,
        Regex
    }
}
