namespace IServer.ElementsTree
{
    public class ElementNode
    {
    }
}
