namespace IServer.Instance.Enums
{
    public enum WorkModeStates
    {
    }
}
