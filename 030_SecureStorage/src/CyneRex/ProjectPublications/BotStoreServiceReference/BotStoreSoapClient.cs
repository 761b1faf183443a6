using System.ServiceModel;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
namespace CyneRex.ProjectPublications.BotStoreServiceReference
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BotStoreSoapClient : ClientBase<BotStoreSoap>, BotStoreSoap
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BotStoreSoapClient() : 
                base()
        {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BotStoreSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BotStoreSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BotStoreSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BotStoreSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }


        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BotInfo[] GetBotList(string login, string password)
        {
            return base.Channel.GetBotList(login, password);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<BotInfo[]> GetBotListAsync(string login, string password)
        {
            return base.Channel.GetBotListAsync(login, password);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SaleInfo[] GetSales(string login, string password, string filterByCustomerEmail)
        {
            return base.Channel.GetSales(login, password, filterByCustomerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SaleInfo[]> GetSalesAsync(string login, string password, string filterByCustomerEmail)
        {
            return base.Channel.GetSalesAsync(login, password, filterByCustomerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetSoldBots(string login, string password, string filterByCustomerEmail)
        {
            return base.Channel.GetSoldBots(login, password, filterByCustomerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> GetSoldBotsAsync(string login, string password, string filterByCustomerEmail)
        {
            return base.Channel.GetSoldBotsAsync(login, password, filterByCustomerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SaleInfo GetSaleInfo(string login, string password, int saleId)
        {
            return base.Channel.GetSaleInfo(login, password, saleId);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<SaleInfo> GetSaleInfoAsync(string login, string password, int saleId)
        {
            return base.Channel.GetSaleInfoAsync(login, password, saleId);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetCurrentCustomerEmail(string login, string password, string customerEmail)
        {
            return base.Channel.GetCurrentCustomerEmail(login, password, customerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> GetCurrentCustomerEmailAsync(string login, string password, string customerEmail)
        {
            return base.Channel.GetCurrentCustomerEmailAsync(login, password, customerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetCurrentCustomerId(string login, string password, string customerEmail)
        {
            return base.Channel.GetCurrentCustomerId(login, password, customerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> GetCurrentCustomerIdAsync(string login, string password, string customerEmail)
        {
            return base.Channel.GetCurrentCustomerIdAsync(login, password, customerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string RegisterCustomer(string login, string password, string email, string lang)
        {
            return base.Channel.RegisterCustomer(login, password, email, lang);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> RegisterCustomerAsync(string login, string password, string email, string lang)
        {
            return base.Channel.RegisterCustomerAsync(login, password, email, lang);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ResetPassword(string login, string password, string email)
        {
            return base.Channel.ResetPassword(login, password, email);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> ResetPasswordAsync(string login, string password, string email)
        {
            return base.Channel.ResetPasswordAsync(login, password, email);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetCustomerBoxLink(string login, string password, string customerEmail)
        {
            return base.Channel.GetCustomerBoxLink(login, password, customerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> GetCustomerBoxLinkAsync(string login, string password, string customerEmail)
        {
            return base.Channel.GetCustomerBoxLinkAsync(login, password, customerEmail);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int SaleBots(string login, string password, string customerEmail, string ids, bool isSubscription, int subscriptionDaysCount, int forProducts)
        {
            return base.Channel.SaleBots(login, password, customerEmail, ids, isSubscription, subscriptionDaysCount, forProducts);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<int> SaleBotsAsync(string login, string password, string customerEmail, string ids, bool isSubscription, int subscriptionDaysCount, int forProducts)
        {
            return base.Channel.SaleBotsAsync(login, password, customerEmail, ids, isSubscription, subscriptionDaysCount, forProducts);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string RefundSale(string login, string password, int saleId)
        {
            return base.Channel.RefundSale(login, password, saleId);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> RefundSaleAsync(string login, string password, int saleId)
        {
            return base.Channel.RefundSaleAsync(login, password, saleId);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string ChangeSubscription(string login, string password, int saleId, int addDays)
        {
            return base.Channel.ChangeSubscription(login, password, saleId, addDays);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> ChangeSubscriptionAsync(string login, string password, int saleId, int addDays)
        {
            return base.Channel.ChangeSubscriptionAsync(login, password, saleId, addDays);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string CreateBot(string login, string password, string botName, string fileName, string comment)
        {
            return base.Channel.CreateBot(login, password, botName, fileName, comment);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> CreateBotAsync(string login, string password, string botName, string fileName, string comment)
        {
            return base.Channel.CreateBotAsync(login, password, botName, fileName, comment);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string UploadBotContent(string login, string password, int botId, string botContent, string comment)
        {
            return base.Channel.UploadBotContent(login, password, botId, botContent, comment);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.Threading.Tasks.Task<string> UploadBotContentAsync(string login, string password, int botId, string botContent, string comment)
        {
            return base.Channel.UploadBotContentAsync(login, password, botId, botContent, comment);
        }
    }
}
