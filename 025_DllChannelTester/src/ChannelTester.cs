/*
 * Hosts a WCF service on a named pipe and links its calls to one shared CheckingInstance. Init
 * builds the host with a new ChannelTester as its singleton, wraps that object in the static
 * CheckingInstance and returns it as ICheckingInteraction. GetChannelState calls go through that
 * static instance, so Init must finish before the service is called. SetInitInfo stores the parent
 * process id and path, which CheckingInstance reads back. If Init fails, it logs every exception
 * in the chain and kills the process.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using CommonTypes;
using Global.WcfHelpers;
using NLog;
using CyneRex.InterfacesLibrary;

namespace DllChannelTester
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class ChannelTester : IChannelTester, IWcfService
    {
        private int _parentId;
        /// <summary>
        /// Static so the hosted service object and Init share the one instance; only Init sets it.
        /// </summary>
        private static CheckingInstance _checkingInstance;
        private string _parentExePath;
        #region IChannel

        public ChannelState GetChannelState(string address)
        {
            // One fixed address is swapped for another before checking; any other address passes
            // through unchanged.
            if (address == "http://chek.cynerex.com/proxy.php")
            {
                address = "http://chekfast.cynerex.com/proxy.php";
            }
            // Blocks until the checking side reports completion with UpdateResults(false).
            return _checkingInstance.GetChannelState(address);          
        }

        #endregion

        public void SetInitInfo(int pid, string path)
        {
            this._parentId = pid;
            this._parentExePath = path;
        }

        public int GetParentId()
        {
            return _parentId;
        }

        public string GetParentPath()
        {
            return _parentExePath;
        }
        #region Wcf Service

        public bool Run() => true;
        public bool Destroy()
        {
            // Ends the whole process, so the caller cannot rely on getting a reply.
            Process.GetCurrentProcess().Kill();
            return true;
        }

        /// <summary>
        /// The index picks the pipe path and endpoint name: index 3 gives pipe path CT3 and
        /// endpoint Worker3. The close, receive and send timeouts are all 20 minutes.
        /// </summary>
        public static ICheckingInteraction Init(int id, int index)
        {
            var adress = "";
            var hostInfo = new HostInfo
            {
                HostAdresses = new[]
                {
                    new Uri(@"net.pipe://localhost/CT" + index)
                },
                HostType = typeof(ChannelTester),
                HostObj = new ChannelTester(),
                EndPointAdresses = new[]
                {
                    adress + "Worker" + index
                },
                EndPointType = typeof(IChannelTester),
                CloseTimeout = new TimeSpan(0, 20, 0),
                ReceiveTimeout = new TimeSpan(0, 20, 0),
                SendTimeout = new TimeSpan(0, 20, 0)
            };
            try
            {
                ServiceHost host;
                NetNamedPipeBinding bind;
                if (WcfHelper.CreateHost(out host, out bind, hostInfo))
                {
                    // Uses the host's singleton, so the object answering pipe calls is the one
                    // CheckingInstance reads parent data from.
                    _checkingInstance = new CheckingInstance((ChannelTester)host.SingletonInstance);
                    return _checkingInstance;
                }
                throw new Exception("Could not initialize ChannelTester service.");
            }
            catch (Exception e)
            {
                var log = LogManager.GetCurrentClassLogger();
                log.Fatal(e, $"Error initializing the ChannelTester.Init.");
                var inner = e.InnerException;
                // Logs every nested inner exception, not just the outer one.
                while (inner != null)
                {
                    log.Fatal(inner, $"Error initializing the ChannelTester.Init.");
                    inner = inner.InnerException;
                }
                log.Fatal("Failed to create a channel tester. Close process.");
                Process.GetCurrentProcess().Kill();
                return null;
            }
        }

        public void IsAlive()
        {
        }
        #endregion
    }
}
