using System;

namespace CyneRex.EventArguments.TrafficMonitor
{
    /// <summary>
    /// Уведомление монитора трафика об отправленном запросе.
    /// </summary>
    [Serializable]
    public class RequestNotifyEventArgs : EventArgs
    {
    }
}
