namespace CommonTypes
{
    /// <summary>
    /// Состояние работы агента, проверяющего канал.
    /// </summary>
    public enum ChannelWorkingState
    {
        Unknown
    }
}
