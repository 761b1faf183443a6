namespace IServer.Browser
{
    public interface IInstanceControl
    {
    }
}
