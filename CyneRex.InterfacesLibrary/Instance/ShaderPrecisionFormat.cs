namespace CyneRex.InterfacesLibrary.Instance
{
    public class ShaderPrecisionFormat
    {
    }
}
