namespace IServer.ElementsTree
{
    public enum ViewLevel
    {
    }
}
