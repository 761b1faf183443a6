namespace IServer.Browser
{
    public interface IIntelliSearchForInstance
    {
    }
}
