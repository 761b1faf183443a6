namespace IServer.Instance.Enums
{
    public enum BrowserType
    {
    }
}
