using System;
using System.ServiceModel;
using Global.Browser;

namespace CyneRex.InterfacesLibrary
{
    /// <summary>
    /// Сервис процесса-исполнителя HTTP: принимает запросы хоста.
    /// </summary>
    [ServiceContract]
    public interface IHttpExecutorWorker : IWcfService
    {
        [OperationContract]
        (uint workerId, bool exitScheduled) GetStatus();

        [OperationContract]
        uint DownloadDirectly(ParseData data, Guid guid, bool needThread = false, bool needDoEvents = false, Func<bool> checkFunc = null, bool useLegacyMultipartHandler = true);

        [OperationContract]
        void EnablePool(int threadId);

        [OperationContract]
        void ClosePool(int threadId);
    }
}
