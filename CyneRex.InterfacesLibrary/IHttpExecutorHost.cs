using System;
using System.ServiceModel;
using CyneRex.EventArguments.TrafficMonitor;

namespace CyneRex.InterfacesLibrary
{
    /// <summary>
    /// Сервис хоста исполнителя HTTP: к нему обращается процесс-исполнитель.
    /// </summary>
    [ServiceContract]
    public interface IHttpExecutorHost : IWcfService
    {
        [OperationContract]
        void ConnectToWorker(string address);

        [OperationContract]
        void SetResult(Guid guid, string result, byte[] bytes, int respCode, bool timeoutExpired, string cookie, string error, byte[] cookieBytes);

        [OperationContract]
        void OnRequestNotify(RequestNotifyEventArgs e);

        [OperationContract]
        void OnResponseNotify(ResponseNotifyEventArgs e);
    }
}
