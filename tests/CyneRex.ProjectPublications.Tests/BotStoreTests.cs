using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using BotStore;
using CyneRex.ProjectPublications;
using CyneRex.ProjectPublications.BotStoreServiceReference;
using CyneRex.ProjectPublications.SmartSoapClients;
using Microsoft.Win32;
using Xunit;

namespace CyneRex.ProjectPublications.Tests
{
    public class BotStoreTests : IDisposable
    {
        private const string Login = "test-publisher";
        private const string Password = "test-secret";
        private readonly BotStoreService _store = new BotStoreService(new BotStoreSoapClient().Endpoint.Address.Uri, Login, Password);

        public void Dispose()
        {
            _store.Dispose();
        }

        [Fact]
        public async Task BotLoader_WithAccountFromRegistry_CreatesUploadsAndListsBots()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(@"Software\CyneRex\pro"))
            {
                key.SetValue("Login", Login);
                key.SetValue("Password", Password);
            }
            try
            {
                var loader = BotLoader.Instance;
                var botId = int.Parse(await loader.CreateBotAsync("Parser", "parser.xmlz", "new"));
                var link = await loader.UploadBotContentAsync(botId, "<project/>", "v1");
                var bots = await loader.GetBotsAsync();

                Assert.Equal("<project/>", _store.GetContent(botId));
                var bot = Assert.Single(bots);
                Assert.Equal(botId + " Parser " + link, bot.BotId + " " + bot.BotName + " " + bot.BotContentLink);
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\CyneRex\pro");
            }
        }

        [Fact]
        public void SmartClient_RegistersCustomerSellsChangesAndRefunds()
        {
            var client = new SmartBotStoreSoapClient();
            var customerId = client.RegisterCustomer(Login, Password, "buyer@example.com", "en");
            var botId = int.Parse(client.CreateBot(Login, Password, "Poster", "poster.xmlz", ""));
            client.UploadBotContent(Login, Password, botId, "<poster/>", "");

            Assert.Equal("buyer@example.com", client.GetCurrentCustomerEmail(Login, Password, "BUYER@example.com"));
            Assert.Equal(customerId, client.GetCurrentCustomerId(Login, Password, "buyer@example.com"));
            Assert.Contains(customerId, client.ResetPassword(Login, Password, "buyer@example.com"));
            Assert.EndsWith("/box/" + customerId, client.GetCustomerBoxLink(Login, Password, "buyer@example.com"));

            var saleId = client.SaleBots(Login, Password, "buyer@example.com", botId.ToString(), true, 30, 1);
            client.ChangeSubscription(Login, Password, saleId, 5);
            var sale = client.GetSaleInfo(Login, Password, saleId);
            Assert.Equal(botId + " True 35 False", sale.BotId + " " + sale.IsSubscription + " " + sale.SubscriptionDaysCount + " " + sale.IsRefunded);
            Assert.Equal(botId.ToString(), client.GetSoldBots(Login, Password, "buyer@example.com"));

            client.RefundSale(Login, Password, saleId);
            Assert.True(client.GetSales(Login, Password, "buyer@example.com").Single().IsRefunded);
            Assert.Equal("", client.GetSoldBots(Login, Password, ""));
            Assert.Empty(client.GetSales(Login, Password, "other@example.com"));
        }

        [Fact]
        public void SmartClient_FailingCall_MadeThreeTimesOnRenewedClients()
        {
            var client = new SmartBotStoreSoapClient();
            BotStoreSoapClient first = client;

            Assert.Throws<FaultException>(() => client.GetBotList(Login, "wrong"));

            Assert.Equal(3, _store.Requests);
            BotStoreSoapClient renewed = client;
            Assert.NotSame(first, renewed);
            Assert.Empty(client.GetBotList(Login, Password));
        }
    }
}
