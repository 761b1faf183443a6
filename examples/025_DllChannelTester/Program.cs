using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using CommonTypes;
using DllChannelTester;
using Global.WcfHelpers;

// Usage: ChannelTesterExample <address>...
// Hosts the channel tester, sets its parent info and asks the state of each address over WCF as
// its client does, prints the address that the checking unit (018's launcher, which measures the
// channel) is handed, then ends the unit's wait and prints the state that the client gets back.
internal static class Program
{
    private static void Main(string[] args)
    {
        var unit = ChannelTester.Init(Process.GetCurrentProcess().Id, 1);
        WcfHelper.CreateChannel(out WcfKeeper<IChannelTester> keeper, new ChannelInfo { EndPointAdress = "net.pipe://localhost/CT1/Worker1", ConnectTriesCount = 3 });
        var tester = keeper.Service;
        tester.SetInitInfo(Process.GetCurrentProcess().Id, Environment.CurrentDirectory);
        Console.WriteLine("parent: {0} {1}, ready: {2}", unit.GetParentId(), unit.GetParentPath(), unit.IsReady());

        foreach (var address in args)
        {
            var call = Task.Run(() => tester.GetChannelState(address));
            ChannelState channel;
            while ((channel = unit.GetChannel()).Address == string.Empty)
                Thread.Sleep(200);
            Console.WriteLine("to the checking unit: {0} (asked {1})", channel.Address, address);
            unit.UpdateResults(false);
            var state = call.Result;
            Console.WriteLine("back to the client: address={0} all={1} free={2} connections={3}", state.Address, state.AllChannels, state.FreeChannels, state.Values.Count);
        }
        keeper.Close();
    }
}
