using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using CyneRex.CommandCenter;
using CyneRex.CommunicationInterfaces;
using NLog;

namespace CyneRex.Communication.BaseService
{
    /// <summary>
    /// Static helpers that pair a pipe host with a client connection. A client reaches a host only
    /// when both use the same baseUrl and serviceKey, because each side appends the key and the
    /// endpoint suffix in the same way.
    /// </summary>
    public class BaseServicePipeFactory
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Seeded from the program's shared generator rather than from the clock. It is used only
        /// for the retry pause in ConnectToBaseService, which lasts 1000 to 1499 ms because the
        /// upper bound of Next is exclusive.
        /// </summary>
        private static readonly Random _rnd = new Random(Global.Variables.MainRandom.GetNext());

        internal static string DEFAULT_BASE_URL = "net.pipe://localhost/BaseService/";

        /// <summary>
        /// Hosts with DEFAULT_BASE_URL; a client must then connect with the matching default
        /// overload or the same URL.
        /// </summary>
        public static void CreateBaseService<T, I>(string serviceKey, out ServiceHost host) where T : class, I where I : IBaseService
        {
            CreateBaseService<T, I>(DEFAULT_BASE_URL, serviceKey, out host);
        }

        /// <summary>
        /// Builds, configures and opens the host in one step, so a successful return leaves it
        /// already listening. Any failure is logged and rethrown unchanged. The caller owns the
        /// returned host and is responsible for closing it.
        /// </summary>
        public static void CreateBaseService<T, I>(string baseUrl, string serviceKey, out ServiceHost host) where T : class, I where I : IBaseService
        {
            host = null;
            try
            {
                host = new ServiceHost(typeof(T), new Uri(baseUrl + serviceKey));
                // The default 10485760 is 10 × 1024 × 1024 bytes. One value is applied to every
                // buffer and reader quota, so no single quota can reject a message that the others
                // allow.
                int num = Global.GlobalSettings.Settings.ReadSetting<int>("ZenvalorPoster", "Threads", "MaxBufferSize", 10485760, false);

                // The relative address "BaseEndPoint/" + serviceKey is resolved under the host's
                // base address. ConnectToBaseService targets exactly baseUrl + serviceKey +
                // "/BaseEndPoint/" + serviceKey. ReceiveTimeout is TimeSpan(days 0, hours 24,
                // minutes 10, seconds 0), which is 24 h 10 min. The close and send timeouts are 20
                // minutes each.
                host.AddServiceEndpoint(typeof(I),
                    new NetNamedPipeBinding
                    {
                        MaxConnections = 200,
                        MaxBufferSize = num,
                        MaxBufferPoolSize = num,
                        MaxReceivedMessageSize = num,
                        ReaderQuotas =
                    {
                        MaxArrayLength = num,
                        MaxBytesPerRead = num,
                        MaxStringContentLength = num,
                        MaxNameTableCharCount = num
                    }
                        ,
                        CloseTimeout = new TimeSpan(0, 20, 0),
                        ReceiveTimeout = new TimeSpan(0, 24, 10, 0),
                        SendTimeout = new TimeSpan(0, 20, 0)
                    }, "BaseEndPoint/" + serviceKey);
                // Opening starts listening. Errors from the URI, the binding or the open call all
                // reach the catch below.
                host.Open();
            }
            catch (Exception ex)
            {
                _log.Debug(ex, "Error in BaseServicePipeFactory.CreateBaseService T");
                // Flushes so the debug entry is written out before the rethrown exception leaves
                // this method.
                NLog.LogManager.Flush();
                throw;
            }
        }

        /// <summary>
        /// Uses DEFAULT_BASE_URL, so it reaches only hosts created through the default-URL overload
        /// or with the same URL.
        /// </summary>
        public static bool ConnectToBaseService<I>(string serviceKey, out ChannelFactory<I> factory, out I service) where I : IBaseService
        {
            return ConnectToBaseService(DEFAULT_BASE_URL, serviceKey, out factory, out service);
        }

        /// <summary>
        /// Returns true once TestConnection on a fresh channel completes without throwing. It
        /// returns false after a failure seen later than LoadBaseTimeout_sec seconds from the
        /// start. After false, factory and service are not reset: they hold whatever the last
        /// attempt managed to create. Each attempt builds a new factory and channel.
        /// </summary>
        public static bool ConnectToBaseService<I>(string baseUrl, string serviceKey, out ChannelFactory<I> factory, out I service) where I : IBaseService
        {
            factory = null;
            service = default(I);

            int num;
            try
            {
                // BasePipeTimeout, default 30, is doubled to become the send timeout in seconds.
                // For example, 30 becomes 60, and a zero or negative setting is treated as 30 and
                // also ends as 60.
                num = Global.GlobalSettings.Settings.ReadSetting<int>("ZenvalorPoster", "Threads", "BasePipeTimeout", 30, false);
                if (num <= 0)
                {
                    num = 30;
                }

                num *= 2;
            }
            catch
            {
                // If reading the setting throws, the result matches the doubled default of 60
                // seconds.
                num = 60;
            }

            // Must match the host's MaxBufferSize, because the smaller limit on either side
            // decides which messages get through.
            int num2 = Global.GlobalSettings.Settings.ReadSetting<int>("ZenvalorPoster", "Threads", "MaxBufferSize", 10485760, false);
            // The total retry window in seconds, default 60. It is compared against the elapsed
            // time only after a failed attempt.
            int num3 = Global.GlobalSettings.Settings.ReadSetting<int>("ZenvalorPoster", "Instance", "LoadBaseTimeout_sec", 60, false);

            // ReceiveTimeout uses TimeSpan(hours, minutes, seconds) = 48 h 20 min. SendTimeout is
            // num seconds, taken from the doubled BasePipeTimeout above.
            NetNamedPipeBinding binding = new NetNamedPipeBinding
            {
                MaxConnections = 200,
                MaxBufferSize = num2,
                MaxBufferPoolSize = num2,
                MaxReceivedMessageSize = num2,
                ReaderQuotas =
                {
                    MaxArrayLength = num2,
                    MaxBytesPerRead = num2,
                    MaxStringContentLength = num2,
                    MaxNameTableCharCount = num2
                }
                ,
                CloseTimeout = new TimeSpan(0, 20, 0),
                ReceiveTimeout = new TimeSpan(48, 20, 0),
                SendTimeout = new TimeSpan(0, 0, num)
            };

            // The start of the retry window. The elapsed time is measured on the local clock.
            DateTime now = DateTime.Now;
            while (true)
            {
                try
                {
                    EndpointAddress remoteAddress = new EndpointAddress(baseUrl + serviceKey + "/BaseEndPoint/" + serviceKey);
                    factory = new ChannelFactory<I>(binding, remoteAddress);
                    // The next statement sets OperationTimeout to InstanceCommandTimeout minutes,
                    // using TimeSpan(days, hours, minutes, seconds). That limit governs each later
                    // call on this channel.
                    service = factory.CreateChannel();
                    (service as IContextChannel).OperationTimeout = new TimeSpan(0, 0, Global.GlobalSettings.InstanceCommandTimeout, 0);
                    // Only an exception counts as a failed probe. The bool returned by
                    // TestConnection is ignored, so a reply of false still ends the loop with
                    // success.
                    service.TestConnection();
                }
                catch (Exception ex)
                {
                    _log.Trace(ex, "Waiting connection to I");
                    // Checked only after a failure, so the loop gives up on the first failure seen
                    // after the window. With the default of 60, an attempt failing at 60.5 s
                    // returns false, while one failing at 59 s causes another pause and retry.
                    if ((DateTime.Now - now).TotalSeconds > (double)num3)
                    {
                        _log.Error(ex, "Error connect to I");
                        return false;
                    }

                    // The randomized pause keeps retries from running in lockstep.
                    Thread.Sleep(_rnd.Next(1000, 1500));
                    continue;
                }

                // Reached only when every step of the attempt completed without throwing.
                break;
            }

            return true;
        }
    }

    /// <summary>
    /// Implements the service contracts without WCF by delegating each member to the matching
    /// InstanceExtensions method on one owned Instance. After each call it passes the command name
    /// to CheckErrorDetected.
    /// </summary>
    public class BaseServiceViaCommandCenter : IBaseService, IBaseServiceUIConfigurator, IDisposable
    {
        /// <summary>
        /// Owned by this object and disposed with it. Every member call goes through it.
        /// </summary>
        private Instance _instance;

        /// <summary>
        /// Makes Dispose idempotent, so the instance is disposed at most once.
        /// </summary>
        private bool _disposedValue;

        public BaseServiceViaCommandCenter(int startInstancePort, ConnectionType connectionType)
        {
            _instance = new Instance(startInstancePort, connectionType);
        }

        public void ActivateForm(int port)
        {
            _instance.BaseService_ActivateForm(port);
            CheckErrorDetected("BaseService_ActivateForm");
        }

        public void CloseForm(int port)
        {
            _instance.BaseService_CloseForm(port);
            CheckErrorDetected("BaseService_CloseForm");
        }

        /// <summary>
        /// Returns false when the instance is void or the reply cannot be used, as decided in
        /// BaseService_Contains.
        /// </summary>
        public bool Contains(int port)
        {
            bool result = _instance.BaseService_Contains(port);
            CheckErrorDetected("BaseService_Contains");
            return result;
        }

        /// <summary>
        /// Returns 0 when the instance is void, so 0 here cannot be told apart from an empty remote
        /// count without checking the error flag.
        /// </summary>
        public int Count()
        {
            int result = _instance.BaseService_Count();
            CheckErrorDetected("BaseService_Count");
            return result;
        }

        public void CreateForm(int port, Point location, Size size)
        {
            _instance.BaseService_CreateForm(port, location, size);
            CheckErrorDetected("BaseService_CreateForm");
        }

        public IntPtr GetHandle(int port)
        {
            IntPtr result = _instance.BaseService_GetHandle(port);
            CheckErrorDetected("BaseService_GetHandle");
            return result;
        }

        /// <summary>
        /// instanceSize is Size.Empty and the result is null when the instance is void or the reply
        /// has no line break.
        /// </summary>
        public byte[] GetInstanceSnapshot(int port, out Size instanceSize)
        {
            byte[] result = _instance.BaseService_GetInstanceSnapshot(port, out instanceSize);
            CheckErrorDetected("BaseService_GetInstanceSnapshot");
            return result;
        }

        public IntPtr GetServerFormHandle(int port)
        {
            IntPtr result = _instance.BaseService_GetServerFormHandle(port);
            CheckErrorDetected("BaseService_GetServerFormHandle");
            return result;
        }

        public Point GetServerFormLocation(int port)
        {
            Point result = _instance.BaseService_GetServerFormLocation(port);
            CheckErrorDetected("BaseService_GetServerFormLocation");
            return result;
        }

        public void HideServerForm(int port)
        {
            _instance.BaseService_HideServerForm(port);
            CheckErrorDetected("BaseService_HideServerForm");
        }

        public void HideServerForms()
        {
            _instance.BaseService_HideServerForms();
            CheckErrorDetected("BaseService_HideServerForms");
        }

        public void ProcessStarted(IEnumerable<int> ids)
        {
            _instance.BaseService_ProcessStarted(ids);
            CheckErrorDetected("BaseService_ProcessStarted");
        }

        public void ProcessStopped(int pid)
        {
            _instance.BaseService_ProcessStopped(pid);
            CheckErrorDetected("BaseService_ProcessStopped");
        }

        public void ShowServerForm(int port, int x, int y)
        {
            _instance.BaseService_ShowServerForm(port, x, y);
            CheckErrorDetected("BaseService_ShowServerForm");
        }

        public void ShowServerForms(int[] ports, int x, int y, int shiftX, int shiftY)
        {
            _instance.BaseService_ShowServerForms(ports, x, y, shiftX, shiftY);
            CheckErrorDetected("BaseService_ShowServerForms");
        }

        /// <summary>
        /// Succeeds only if the remote reply is true and no error was flagged. The extension clears
        /// the flag first, so the flag reflects this call alone.
        /// </summary>
        public bool TestConnection()
        {
            return _instance.BaseService_TestConnection() && !_instance.ErrorDetected;
        }

        public void SetProxy(string proxy)
        {
            _instance.BaseServiceUIConfigurator_SetProxy(proxy);
            CheckErrorDetected("BaseServiceUIConfigurator_SetProxy");
        }

        protected void CheckErrorDetected(string param)
        {
        }

        /// <summary>
        /// Sets the guard before disposing, so a repeated call does nothing. The null-conditional
        /// call tolerates a missing instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                _disposedValue = true;
                _instance?.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Each method follows one pattern. It clears the error flag, then either flags an error and
    /// returns a default (false, 0, IntPtr.Zero, Point.Empty or null) when the instance IsVoid, or
    /// sends one command and converts the reply. Arguments travel as name and value string pairs.
    /// Commands that return nothing still convert the reply to a string only to learn whether it
    /// carried an error.
    /// </summary>
    internal static class InstanceExtensions
    {
        public static void BaseService_ActivateForm(this Instance instance, int port)
        {
            // Resetting first means the flag afterwards describes only this command, never an
            // earlier one.
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_ActivateForm", "port", port.ToString());
                // Starts false and is passed by reference so the transfer can set it. It is then
                // handed to the converter along with the reply.
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                // The converted string is discarded; only isError matters for a command with no
                // result.
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }

        public static void BaseService_CloseForm(this Instance instance, int port)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_CloseForm", "port", port.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }

        /// <summary>
        /// Returns false when the instance is void, so false alone does not show whether the port
        /// is absent or the call failed.
        /// </summary>
        public static bool BaseService_Contains(this Instance instance, int port)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_Contains", "port", port.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                bool result = ZPConverter.ConvertToBoolean(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
                return result;
            }

            instance.SetErrorDetected(isError: true);
            return false;
        }

        public static int BaseService_Count(this Instance instance)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                // A command without arguments still passes one empty name and value pair.
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_Count", "", "");
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                int result = ZPConverter.ConvertToInt(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
                return result;
            }

            instance.SetErrorDetected(isError: true);
            return 0;

        }

        public static void BaseService_CreateForm(this Instance instance, int port, Point location, Size size)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                // Point and Size are flattened into four named integers, for example location (10,
                // 20) and size (300, 200) give locationX=10, locationY=20, sizeWidth=300,
                // sizeHeight=200.
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_CreateForm", "port", port.ToString(), "locationX", location.X.ToString(), "locationY", location.Y.ToString(), "sizeWidth", size.Width.ToString(), "sizeHeight", size.Height.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }

        public static IntPtr BaseService_GetHandle(this Instance instance, int port)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_GetHandle", "port", port.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                // The handle travels as an int, so only a 32-bit value is carried back into the
                // IntPtr.
                IntPtr result = new IntPtr(ZPConverter.ConvertToInt(message2, instance.Transfer, isSpecialWaitCase, ref isError));
                instance.SetErrorDetected(isError);
                return result;
            }

            instance.SetErrorDetected(isError: true);
            return IntPtr.Zero;
        }

        public static byte[] BaseService_GetInstanceSnapshot(this Instance instance, int port, out Size instanceSize)
        {
            // Set before any early return, so every path leaves a defined size.
            instanceSize = Size.Empty;
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_GetInstanceSnapshot", "port", port.ToString());
                bool isSpecialWaitCase = false;
                string value = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                string message2 = ZPConverter.ConvertToString(value, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
                // The reply is one header line with the size, then the image data. The limit of 2
                // keeps any later line breaks inside the data part. Both "\r\n" and "\n" are
                // accepted as the separator.
                string[] array = message2.Split(new string[] { "\r\n", "\n" }, 2, StringSplitOptions.None);
                if (array.Length == 2)
                {
                    // The parsed point becomes a size through Point's explicit conversion, with X
                    // as Width and Y as Height.
                    instanceSize = (Size)ZPConverter.ConvertToPoint(array[0], instance.Transfer, isSpecialWaitCase, ref isError);
                    // Only ever sets the flag. A later successful conversion does not clear an
                    // error already recorded.
                    if (isError)
                    {
                        instance.SetErrorDetected(isError: true);
                    }

                    byte[] result = ZPConverter.ConvertToByteArray(array[1], instance.Transfer, isSpecialWaitCase, ref isError);
                    if (isError)
                    {
                        instance.SetErrorDetected(isError: true);
                    }

                    return result;
                }

                // A reply without a line break gives null, and the flag keeps whatever the string
                // conversion reported.
                return null;
            }

            instance.SetErrorDetected(isError: true);
            return null;
        }

        public static IntPtr BaseService_GetServerFormHandle(this Instance instance, int port)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_GetServerFormHandle", "port", port.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                // Same 32-bit handle transport as BaseService_GetHandle.
                IntPtr result = new IntPtr(ZPConverter.ConvertToInt(message2, instance.Transfer, isSpecialWaitCase, ref isError));
                instance.SetErrorDetected(isError);
                return result;
            }

            instance.SetErrorDetected(isError: true);
            return IntPtr.Zero;
        }

        public static Point BaseService_GetServerFormLocation(this Instance instance, int port)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_GetServerFormLocation", "port", port.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                Point result = ZPConverter.ConvertToPoint(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
                return result;
            }

            instance.SetErrorDetected(isError: true);
            return Point.Empty;
        }

        public static void BaseService_HideServerForm(this Instance instance, int port)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_HideServerForm", "port", port.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }

        public static void BaseService_HideServerForms(this Instance instance)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_HideServerForms", "", "");
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }

        public static void BaseService_ProcessStarted(this Instance instance, IEnumerable<int> ids)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                // The ids are sent as one semicolon-separated value, for example {12, 34} gives
                // "12;34" and an empty sequence gives "".
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_ProcessStarted", "ids", string.Join(";", ids));
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }

        public static void BaseService_ProcessStopped(this Instance instance, int pid)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_ProcessStopped", "pid", pid.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }

        public static void BaseService_ShowServerForm(this Instance instance, int port, int x, int y)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                // The port and the x and y coordinates are sent as three separate named values.
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_ShowServerForm", "port", port.ToString(), "x", x.ToString(), "y", y.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }

        public static void BaseService_ShowServerForms(this Instance instance, int[] ports, int x, int y, int shiftX, int shiftY)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                // The ports are joined like the process ids, for example {5001, 5002} gives
                // "5001;5002". The offsets travel as separate values.
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_ShowServerForms", "ports", string.Join(";", ports), "x", x.ToString(), "y", y.ToString(), "shiftX", shiftX.ToString(), "shiftY", shiftY.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }

        public static bool BaseService_TestConnection(this Instance instance)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseService_TestConnection", "", "");
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                // The remote answer and the error flag are returned separately; the wrapper's
                // TestConnection combines them.
                bool result = ZPConverter.ConvertToBoolean(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
                return result;
            }

            instance.SetErrorDetected(isError: true);
            return false;
        }

        public static void BaseServiceUIConfigurator_SetProxy(this Instance instance, string proxy)
        {
            instance.SetErrorDetected(isError: false);
            if (!instance.IsVoid)
            {
                // ToString on a null proxy throws NullReferenceException before anything is sent,
                // so proxy must not be null.
                string message = CommandTransfer.CreateMessage(instance.Address, "BaseServiceUIConfigurator_SetProxy", "proxy", proxy.ToString());
                bool isSpecialWaitCase = false;
                string message2 = instance.Transfer.SendMessageWait(message, ref isSpecialWaitCase);
                bool isError = false;
                ZPConverter.ConvertToString(message2, instance.Transfer, isSpecialWaitCase, ref isError);
                instance.SetErrorDetected(isError);
            }
            else
            {
                instance.SetErrorDetected(isError: true);
            }

        }
    }
}
