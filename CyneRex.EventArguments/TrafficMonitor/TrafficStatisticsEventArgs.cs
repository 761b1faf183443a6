namespace CyneRex.EventArguments.TrafficMonitor
{
    public class TrafficStatisticsEventArgs : System.EventArgs
    {
    }
}
