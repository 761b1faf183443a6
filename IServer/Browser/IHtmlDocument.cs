namespace IServer.Browser
{
    public interface IHtmlDocument
    {
    }
}
