using System;

namespace CyneRex.EventArguments.TrafficMonitor
{
    /// <summary>
    /// Уведомление монитора трафика о полученном ответе.
    /// </summary>
    [Serializable]
    public class ResponseNotifyEventArgs : EventArgs
    {
    }
}
