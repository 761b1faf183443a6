namespace IServer.Browser
{
    public interface IHtmlElement
    {
    }
}
