namespace CyneRex.InterfacesLibrary.Instance
{
    public class WebGLExtension
    {
    }
}
