using System.Collections.Generic;
using System.ServiceModel;
using CommonTypes;
using CyneRex.InterfacesLibrary;

namespace DllCheckingProcessor.Checking
{
    /// <summary>
    /// Сервис CheckingProcessor'а: операции для клиента и очереди для CheckingInstance.
    /// </summary>
    [ServiceContract]
    public interface ICheckingProcessor : IWcfService
    {
        [OperationContract]
        CheckingProcessorState GetState();

        [OperationContract]
        int GetTaskSize();

        [OperationContract]
        void CanWork(bool isCanWork);

        [OperationContract]
        int TasksCount();

        [OperationContract]
        void SetInitInfo(int pid, string path);

        [OperationContract]
        void SetState(CheckingProcessorState state);

        [OperationContract]
        int GetParentId();

        [OperationContract]
        string GetParentPath();

        [OperationContract]
        bool Run();

        [OperationContract]
        bool Destroy();

        [OperationContract]
        void ClearTasks();

        [OperationContract]
        List<ProxyData> GetSolutions();

        [OperationContract]
        void SetTasks(List<ProxyData> newTasks);

        [OperationContract]
        void SetCheckRules(List<CheckRuleData> rules);

        [OperationContract]
        void SetSettings(CheckingProcessorSettings settings);

        Queue<ProxyData> Tasks();

        Queue<ProxyData> Solutions();

        List<CheckRuleData> Rules();

        CheckingProcessorSettings CpSettings();

        CheckingProcessorState CpState();
    }
}
