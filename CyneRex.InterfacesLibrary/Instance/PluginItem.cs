namespace CyneRex.InterfacesLibrary.Instance
{
    public class PluginItem
    {
    }
}
