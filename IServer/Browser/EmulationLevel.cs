namespace IServer.Browser
{
    public enum EmulationLevel
    {
        Hard
    }
}
