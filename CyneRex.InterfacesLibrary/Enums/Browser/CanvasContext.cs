namespace CyneRex.InterfacesLibrary.Enums.Browser
{
    public enum CanvasContext
    {
    }
}
