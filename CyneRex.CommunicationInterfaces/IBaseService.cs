using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceModel;

namespace CyneRex.CommunicationInterfaces
{
    /// <summary>
    /// Сервис серверных форм, в которых живут инстансы; форма адресуется портом инстанса.
    /// </summary>
    [ServiceContract]
    public interface IBaseService
    {
        [OperationContract]
        void ActivateForm(int port);

        [OperationContract]
        void CloseForm(int port);

        [OperationContract]
        bool Contains(int port);

        [OperationContract]
        int Count();

        [OperationContract]
        void CreateForm(int port, Point location, Size size);

        [OperationContract]
        IntPtr GetHandle(int port);

        [OperationContract]
        byte[] GetInstanceSnapshot(int port, out Size instanceSize);

        [OperationContract]
        IntPtr GetServerFormHandle(int port);

        [OperationContract]
        Point GetServerFormLocation(int port);

        [OperationContract]
        void HideServerForm(int port);

        [OperationContract]
        void HideServerForms();

        [OperationContract]
        void ProcessStarted(IEnumerable<int> ids);

        [OperationContract]
        void ProcessStopped(int pid);

        [OperationContract]
        void ShowServerForm(int port, int x, int y);

        [OperationContract]
        void ShowServerForms(int[] ports, int x, int y, int shiftX, int shiftY);

        [OperationContract]
        bool TestConnection();
    }
}
