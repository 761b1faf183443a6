namespace IServer.Finder
{
    public interface IFindbleElement
    {
    }
}
