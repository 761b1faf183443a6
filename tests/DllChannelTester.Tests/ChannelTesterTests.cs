using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using CommonTypes;
using Global.WcfHelpers;
using Xunit;

namespace DllChannelTester.Tests
{
    public class ChannelTesterTests
    {
        [Fact]
        public void ChannelStateComesBackFromTheCheckingUnit()
        {
            var unit = ChannelTester.Init(Process.GetCurrentProcess().Id, 42);
            Assert.True(WcfHelper.CreateChannel(out WcfKeeper<IChannelTester> keeper, new ChannelInfo { EndPointAdress = "net.pipe://localhost/CT42/Worker42", ConnectTriesCount = 3 }));
            try
            {
                Assert.False(unit.IsReady());
                keeper.Service.SetInitInfo(4242, "/opt/parent");
                Assert.True(unit.IsReady());
                Assert.Equal("/opt/parent", keeper.Service.GetParentPath());
                Assert.True(keeper.Service.Run());

                var state = Ask(keeper.Service, unit, "http://chek.cynerex.com/proxy.php", "http://chekfast.cynerex.com/proxy.php");
                Assert.Equal(10, state.AllChannels);
                Assert.Equal(3, state.FreeChannels);
                Assert.Equal("net", state.Values[0].Name);
                Assert.Equal("other", Ask(keeper.Service, unit, "other", "other").Values[0].ProcessNames[0]);
            }
            finally
            {
                keeper.Close();
            }
        }

        /// <summary>
        /// Asks the service over WCF while this thread plays the checking unit.
        /// </summary>
        private static ChannelState Ask(IChannelTester service, ICheckingInteraction unit, string address, string expected)
        {
            var call = Task.Run(() => service.GetChannelState(address));
            ChannelState channel;
            var until = DateTime.Now.AddSeconds(20);
            while ((channel = unit.GetChannel()).Address == string.Empty && DateTime.Now < until)
                Thread.Sleep(100);
            Assert.Equal(expected, channel.Address);
            Assert.Equal(string.Empty, unit.GetChannel().Address);

            channel.AllChannels = 10;
            channel.FreeChannels = 3;
            channel.Values = new List<ProcessConnections> { new ProcessConnections { Name = "net", ProcessNames = { address } } };
            unit.UpdateResults(true);
            Assert.False(call.Wait(1500));
            unit.UpdateResults(false);
            Assert.True(call.Wait(5000));
            return call.Result;
        }
    }
}
