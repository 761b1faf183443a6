using System.Diagnostics;

namespace ZennoDroid.Interface
{
    public interface IAdb
    {
        string ShellCommand(IDevice device, string command);

        string CreateForward(IDevice device, int localPort, string localabstract);

        string ListForward(IDevice device);

        void RemoveForward(IDevice device, int port);

        Process CreateSubprocess(string adbArgs);

        bool PushFile(IDevice device, string localPath, string remotePath);
    }
}
