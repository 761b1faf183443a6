namespace CyneRex.InterfacesLibrary.TrafficMonitor
{
    public class TrafficElement
    {
    }
}
