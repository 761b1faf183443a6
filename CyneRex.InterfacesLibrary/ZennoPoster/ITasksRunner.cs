using System.ServiceModel;

namespace CyneRex.InterfacesLibrary.ZennoPoster
{
    /// <summary>
    /// Сервис программы выполнения заданий.
    /// </summary>
    [ServiceContract]
    public interface ITasksRunner : IWcfService
    {
        [OperationContract]
        bool RunTask(string[] args);

        [OperationContract]
        bool ZPFormFocus();

        [OperationContract]
        bool ProgramShown();
    }
}
