using System.ServiceModel;
using CommonTypes;
using CyneRex.InterfacesLibrary;

namespace DllChannelTester
{
    /// <summary>
    /// Сервис ChannelTester'а.
    /// </summary>
    [ServiceContract]
    public interface IChannelTester : IWcfService
    {
        [OperationContract]
        ChannelState GetChannelState(string address);

        [OperationContract]
        void SetInitInfo(int pid, string path);

        [OperationContract]
        int GetParentId();

        [OperationContract]
        string GetParentPath();

        [OperationContract]
        bool Run();

        [OperationContract]
        bool Destroy();
    }
}
