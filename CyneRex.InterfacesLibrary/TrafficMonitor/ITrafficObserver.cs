namespace CyneRex.InterfacesLibrary.TrafficMonitor
{
    public interface ITrafficObserver
    {
    }
}
