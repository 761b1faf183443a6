namespace CyneRex.InterfacesLibrary.Instance
{
    public interface IExtensionData
    {
    }
}
