namespace CommonTypes
{
    /// <summary>
    /// Проверка в графе порядка проверок.
    /// </summary>
    public enum CheckStateName
    {
        Ban,
        Speed,
        Https,
        Post
    }
}
