using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Xml;
using CyneRex.InterfacesLibrary;

namespace Global.WcfHelpers
{
    /// <summary>
    /// Хосты и каналы WCF на адресах net.pipe://localhost/&lt;путь&gt;.
    /// Под Mono, где клиент NetNamedPipeBinding не работает, такой адрес обслуживается как
    /// net.tcp://127.0.0.1:&lt;порт&gt;/&lt;путь&gt; без защиты; порт выводится из первой части пути
    /// одинаково у хоста и у клиента, так что хосты с одинаковой первой частью пути делят один порт.
    /// </summary>
    public static class WcfHelper
    {
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        private const int ConnectTryDelay = 1000;

        public static bool CreateHost(out ServiceHost host, HostInfo hostInfo)
        {
            NetNamedPipeBinding binding;
            return CreateHost(out host, out binding, hostInfo);
        }

        /// <summary>
        /// Поднимает и открывает хост; binding - привязка хоста, под Mono null.
        /// </summary>
        public static bool CreateHost(out ServiceHost host, out NetNamedPipeBinding binding, HostInfo hostInfo)
        {
            host = null;
            binding = null;
            try
            {
                var hostBinding = CreateBinding(hostInfo.CloseTimeout, hostInfo.ReceiveTimeout, hostInfo.SendTimeout, hostInfo.MaxConnections, hostInfo.OverrideBufferSize);
                binding = hostBinding as NetNamedPipeBinding;
                var adresses = hostInfo.HostAdresses.Select(MapAdress).ToArray();
                host = hostInfo.HostObj != null ? new ServiceHost(hostInfo.HostObj, adresses) : new ServiceHost(hostInfo.HostType, adresses);
                foreach (var endPointAdress in hostInfo.EndPointAdresses)
                    host.AddServiceEndpoint(hostInfo.EndPointType, hostBinding, endPointAdress);
                host.Open();
                return true;
            }
            catch (Exception)
            {
                host?.Abort();
                host = null;
                return false;
            }
        }

        /// <summary>
        /// Открывает канал, делая до ConnectTriesCount попыток; если задан processId,
        /// попытки прекращаются, когда этого процесса нет.
        /// </summary>
        public static bool CreateChannel<T>(out WcfKeeper<T> wcfKeeper, ChannelInfo channelInfo, int? processId = null) where T : class
        {
            wcfKeeper = null;
            var binding = CreateBinding(channelInfo.CloseTimeout, channelInfo.ReceiveTimeout, channelInfo.SendTimeout, channelInfo.MaxConnections, int.MaxValue);
            var adress = new EndpointAddress(MapAdress(new Uri(channelInfo.EndPointAdress)));
            for (int i = 0; i < Math.Max(1, channelInfo.ConnectTriesCount); i++)
            {
                if (i > 0)
                    Thread.Sleep(ConnectTryDelay);
                if (processId.HasValue && !IsProcessRunning(processId.Value))
                    return false;
                var factory = new ChannelFactory<T>(binding, adress);
                try
                {
                    var service = factory.CreateChannel();
                    if (channelInfo.OperationTimeout > TimeSpan.Zero)
                        ((IContextChannel)service).OperationTimeout = channelInfo.OperationTimeout;
                    ((ICommunicationObject)service).Open();
                    wcfKeeper = new WcfKeeper<T>(factory, service);
                    return true;
                }
                catch (Exception)
                {
                    factory.Abort();
                }
            }
            return false;
        }

        /// <summary>
        /// true, если сервис по адресу ответил на IsAlive за timeout миллисекунд.
        /// </summary>
        public static bool Ping<T>(string endPointAdress, int timeout) where T : class, IWcfService
        {
            var time = TimeSpan.FromMilliseconds(timeout);
            var channelInfo = new ChannelInfo
            {
                EndPointAdress = endPointAdress,
                CloseTimeout = time,
                ReceiveTimeout = time,
                SendTimeout = time
            };
            WcfKeeper<T> wcfKeeper;
            if (!CreateChannel(out wcfKeeper, channelInfo))
                return false;
            try
            {
                wcfKeeper.Service.IsAlive();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                wcfKeeper.Close();
            }
        }

        private static Binding CreateBinding(TimeSpan closeTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout, int maxConnections, int bufferSize)
        {
            if (IsMono)
            {
                var tcp = new NetTcpBinding(SecurityMode.None) { CloseTimeout = closeTimeout, ReceiveTimeout = receiveTimeout, SendTimeout = sendTimeout };
                if (maxConnections > 0)
                    tcp.MaxConnections = maxConnections;
                if (bufferSize > 0)
                {
                    tcp.MaxReceivedMessageSize = tcp.MaxBufferSize = bufferSize;
                    tcp.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
                }
                return tcp;
            }
            var pipe = new NetNamedPipeBinding { CloseTimeout = closeTimeout, ReceiveTimeout = receiveTimeout, SendTimeout = sendTimeout };
            if (maxConnections > 0)
                pipe.MaxConnections = maxConnections;
            if (bufferSize > 0)
            {
                pipe.MaxReceivedMessageSize = pipe.MaxBufferSize = bufferSize;
                pipe.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            }
            return pipe;
        }

        private static Uri MapAdress(Uri adress)
        {
            if (!IsMono || adress.Scheme != Uri.UriSchemeNetPipe)
                return adress;
            return new UriBuilder(adress) { Scheme = Uri.UriSchemeNetTcp, Host = "127.0.0.1", Port = GetPort(adress) }.Uri;
        }

        private static int GetPort(Uri adress)
        {
            var name = adress.Segments.Length > 1 ? adress.Segments[1].TrimEnd('/').ToLowerInvariant() : string.Empty;
            uint hash = 2166136261;
            foreach (var b in Encoding.UTF8.GetBytes(name))
                hash = (hash ^ b) * 16777619;
            return 20000 + (int)(hash % 10000);
        }

        private static bool IsProcessRunning(int processId)
        {
            try
            {
                return !Process.GetProcessById(processId).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
