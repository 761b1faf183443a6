namespace CyneRex.InterfacesLibrary.TrafficMonitor
{
    public class DomainSettings
    {
    }
}
