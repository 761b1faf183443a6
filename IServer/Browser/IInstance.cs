namespace IServer.Browser
{
    public interface IInstance
    {
    }
}
