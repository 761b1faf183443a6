namespace CyneRex.InterfacesLibrary.Instance
{
    public class WebRtcDeviceItem
    {
    }
}
