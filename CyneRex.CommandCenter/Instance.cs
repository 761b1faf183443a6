using System;
using System.Net;

namespace CyneRex.CommandCenter
{
    /// <summary>
    /// Инстанс, которому программа отправляет текстовые команды; он слушает свой порт на этой машине.
    /// </summary>
    public class Instance : IDisposable
    {
        public Instance(int port, ConnectionType connectionType)
        {
            Address = IPAddress.Loopback + ":" + port;
            if (connectionType == ConnectionType.Tcp)
            {
                Transfer = new DataTransfer(port);
            }
        }

        public string Address { get; private set; }

        /// <summary>
        /// null у пустого инстанса.
        /// </summary>
        public DataTransfer Transfer { get; private set; }

        public bool IsVoid
        {
            get { return Transfer == null; }
        }

        /// <summary>
        /// Итог последней команды: true, если инстанс не ответил или ответ не разобран.
        /// </summary>
        public bool ErrorDetected { get; private set; }

        public void SetErrorDetected(bool isError)
        {
            ErrorDetected = isError;
        }

        public void Dispose()
        {
            Transfer?.Dispose();
        }
    }
}
