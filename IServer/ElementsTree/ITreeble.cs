namespace IServer.ElementsTree
{
    public interface ITreeble
    {
    }
}
