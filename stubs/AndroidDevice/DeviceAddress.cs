// Stand-in for the host program's device handle (ZennoDroid.Interface.IDevice): the adb serial.
using ZennoDroid.Interface;

namespace AndroidDevice
{
    public class DeviceAddress : IDevice
    {
        public DeviceAddress(string addressPort)
        {
            AddressPort = addressPort;
        }

        public string AddressPort { get; }
    }
}
