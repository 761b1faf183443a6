namespace CyneRex.CommandCenter
{
    /// <summary>
    /// Как инстанс связан с программой: None - пустой инстанс, команды не отправляются.
    /// </summary>
    public enum ConnectionType
    {
        None,
        Tcp
    }
}
