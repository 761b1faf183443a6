// Stand-in for the bot store web service: serves the BotStoreSoap contract over basic HTTP on the
// address it is given (on this machine), for one publisher account, with its bots, customers and
// sales kept in memory. Nothing is paid or sent: a sale is only recorded.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;

namespace BotStore
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class BotStoreService : IBotStoreSoap, IDisposable
    {
        private readonly string _login;
        private readonly string _password;
        private readonly ServiceHost _host;
        private readonly List<BotInfo> _bots = new List<BotInfo>();
        private readonly Dictionary<int, string> _contents = new Dictionary<int, string>();
        private readonly Dictionary<string, string> _customers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<SaleInfo> _sales = new List<SaleInfo>();
        private readonly Dictionary<int, string> _saleCustomers = new Dictionary<int, string>();

        public BotStoreService(Uri address, string login, string password)
        {
            _login = login;
            _password = password;
            Url = address;
            _host = new ServiceHost(this, address);
            _host.AddServiceEndpoint(typeof(IBotStoreSoap), new BasicHttpBinding(), "");
            _host.Open();
        }

        public Uri Url { get; }

        public int Requests { get; private set; }

        public string GetContent(int botId)
        {
            lock (_bots)
                return _contents.TryGetValue(botId, out var content) ? content : null;
        }

        public BotInfo[] GetBotList(string login, string password)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                return _bots.ToArray();
            }
        }

        public SaleInfo[] GetSales(string login, string password, string filterByCustomerEmail)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                return _sales.Where(s => string.IsNullOrEmpty(filterByCustomerEmail) || string.Equals(_saleCustomers[s.Id], filterByCustomerEmail, StringComparison.OrdinalIgnoreCase)).ToArray();
            }
        }

        public string GetSoldBots(string login, string password, string filterByCustomerEmail)
        {
            return string.Join(",", GetSales(login, password, filterByCustomerEmail).Where(s => !s.IsRefunded).Select(s => s.BotId).Distinct());
        }

        public SaleInfo GetSaleInfo(string login, string password, int saleId)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                return FindSale(saleId);
            }
        }

        public string GetCurrentCustomerEmail(string login, string password, string customerEmail)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                return _customers.Keys.FirstOrDefault(k => string.Equals(k, customerEmail, StringComparison.OrdinalIgnoreCase)) ?? string.Empty;
            }
        }

        public string GetCurrentCustomerId(string login, string password, string customerEmail)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                return _customers.TryGetValue(customerEmail ?? string.Empty, out var id) ? id : string.Empty;
            }
        }

        public string RegisterCustomer(string login, string password, string email, string lang)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                if (string.IsNullOrEmpty(email) || !email.Contains("@"))
                    throw new FaultException("Invalid email: " + email);
                if (!_customers.TryGetValue(email, out var id))
                    _customers[email] = id = (_customers.Count + 1).ToString(CultureInfo.InvariantCulture);
                return id;
            }
        }

        public string ResetPassword(string login, string password, string email)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                return "Password reset for customer " + FindCustomer(email);
            }
        }

        public string GetCustomerBoxLink(string login, string password, string customerEmail)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                return new Uri(Url, "box/" + FindCustomer(customerEmail)).ToString();
            }
        }

        public int SaleBots(string login, string password, string customerEmail, string ids, bool isSubscription, int subscriptionDaysCount, int forProducts)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                FindCustomer(customerEmail);
                var botIds = (ids ?? string.Empty).Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i, CultureInfo.InvariantCulture)).ToArray();
                if (botIds.Length == 0 || botIds.Any(i => _bots.All(b => b.BotId != i)))
                    throw new FaultException("Unknown bot in " + ids);
                var first = _sales.Count + 1;
                foreach (var botId in botIds)
                {
                    var sale = new SaleInfo { Id = _sales.Count + 1, BotId = botId, Date = DateTime.Now, IsSubscription = isSubscription };
                    if (isSubscription)
                    {
                        sale.SubscriptionDate = sale.Date;
                        sale.SubscriptionDaysCount = subscriptionDaysCount;
                    }
                    _sales.Add(sale);
                    _saleCustomers[sale.Id] = customerEmail;
                }
                return first;
            }
        }

        public string RefundSale(string login, string password, int saleId)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                var sale = FindSale(saleId);
                if (sale.IsRefunded)
                    throw new FaultException("Sale " + saleId + " is already refunded");
                sale.IsRefunded = true;
                return "Sale " + saleId + " refunded";
            }
        }

        public string ChangeSubscription(string login, string password, int saleId, int addDays)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                var sale = FindSale(saleId);
                if (!sale.IsSubscription || sale.IsRefunded)
                    throw new FaultException("Sale " + saleId + " has no subscription");
                sale.SubscriptionDaysCount += addDays;
                return sale.SubscriptionDate.AddDays(sale.SubscriptionDaysCount).ToString("s", CultureInfo.InvariantCulture);
            }
        }

        public string CreateBot(string login, string password, string botName, string fileName, string comment)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                if (string.IsNullOrEmpty(botName))
                    throw new FaultException("Empty bot name");
                var bot = new BotInfo { BotId = _bots.Count + 1, BotName = botName };
                _bots.Add(bot);
                return bot.BotId.ToString(CultureInfo.InvariantCulture);
            }
        }

        public string UploadBotContent(string login, string password, int botId, string botContent, string comment)
        {
            lock (_bots)
            {
                CheckAccount(login, password);
                var bot = _bots.FirstOrDefault(b => b.BotId == botId);
                if (bot == null)
                    throw new FaultException("Unknown bot " + botId);
                _contents[botId] = botContent;
                bot.BotContentLink = new Uri(Url, "bots/" + botId).ToString();
                return bot.BotContentLink;
            }
        }

        public void Dispose()
        {
            try
            {
                _host.Close();
            }
            catch (Exception)
            {
                _host.Abort();
            }
        }

        private void CheckAccount(string login, string password)
        {
            Requests++;
            if (login != _login || password != _password)
                throw new FaultException("Wrong login or password");
        }

        private string FindCustomer(string email)
        {
            if (!_customers.TryGetValue(email ?? string.Empty, out var id))
                throw new FaultException("Unknown customer " + email);
            return id;
        }

        private SaleInfo FindSale(int saleId)
        {
            var sale = _sales.FirstOrDefault(s => s.Id == saleId);
            if (sale == null)
                throw new FaultException("Unknown sale " + saleId);
            return sale;
        }
    }
}
