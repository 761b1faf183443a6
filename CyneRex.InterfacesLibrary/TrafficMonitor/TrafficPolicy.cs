namespace CyneRex.InterfacesLibrary.TrafficMonitor
{
    public enum TrafficPolicy
    {
    }
}
