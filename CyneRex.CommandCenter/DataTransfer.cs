using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Global;

namespace CyneRex.CommandCenter
{
    /// <summary>
    /// Канал команд к инстансу: TCP-соединение с 127.0.0.1:порт, открываемое при первой команде.
    /// Команда уходит строкой, ответ приходит признаком успеха и строкой (BinaryWriter, UTF-8).
    /// </summary>
    public class DataTransfer : IDisposable
    {
        private readonly object _sync = new object();

        private readonly int _port;

        private TcpClient _client;

        private BinaryReader _reader;

        private BinaryWriter _writer;

        public DataTransfer(int port)
        {
            _port = port;
        }

        /// <summary>
        /// Описание последней ошибки обмена или разбора ответа.
        /// </summary>
        public string DataTransferInfo { get; set; }

        /// <summary>
        /// Отправляет команду и ждёт ответа не дольше GlobalSettings.InstanceCommandTimeout минут.
        /// Возвращает текст ответа; null, если инстанс недоступен или ответил ошибкой.
        /// isSpecialWaitCase становится true, если время ожидания вышло.
        /// </summary>
        public string SendMessageWait(string message, ref bool isSpecialWaitCase)
        {
            lock (_sync)
            {
                try
                {
                    if (_client == null)
                    {
                        _client = new TcpClient();
                        _client.ReceiveTimeout = (int)TimeSpan.FromMinutes(GlobalSettings.InstanceCommandTimeout).TotalMilliseconds;
                        _client.Connect(IPAddress.Loopback, _port);
                        NetworkStream stream = _client.GetStream();
                        _reader = new BinaryReader(stream, Encoding.UTF8);
                        _writer = new BinaryWriter(stream, Encoding.UTF8);
                    }

                    _writer.Write(message);
                    _writer.Flush();
                    bool ok = _reader.ReadBoolean();
                    string reply = _reader.ReadString();
                    if (ok)
                    {
                        return reply;
                    }

                    DataTransferInfo = reply;
                    return null;
                }
                catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
                {
                    SocketException socketException = (ex as SocketException) ?? (ex.InnerException as SocketException);
                    if (socketException != null && socketException.SocketErrorCode == SocketError.TimedOut)
                    {
                        isSpecialWaitCase = true;
                    }

                    DataTransferInfo = IPAddress.Loopback + ":" + _port + " " + ex.Message;
                    Close();
                    return null;
                }
            }
        }

        private void Close()
        {
            _client?.Close();
            _client = null;
        }

        public void Dispose()
        {
            lock (_sync)
            {
                Close();
            }
        }
    }
}
