namespace IServer.Browser
{
    public interface ITab
    {
    }
}
