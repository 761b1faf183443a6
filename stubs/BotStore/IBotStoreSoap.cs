// Stand-in for the bot store web service's SOAP contract (BotStoreSoap, http://tempuri.org/),
// as its client calls it: login and password with every call, XmlSerializer messages.
using System.ServiceModel;

namespace BotStore
{
    [ServiceContract(Name = "BotStoreSoap", Namespace = "http://tempuri.org/")]
    public interface IBotStoreSoap
    {
        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/GetBotList", ReplyAction = "*")]
        BotInfo[] GetBotList(string login, string password);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/GetSales", ReplyAction = "*")]
        SaleInfo[] GetSales(string login, string password, string filterByCustomerEmail);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/GetSoldBots", ReplyAction = "*")]
        string GetSoldBots(string login, string password, string filterByCustomerEmail);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/GetSaleInfo", ReplyAction = "*")]
        SaleInfo GetSaleInfo(string login, string password, int saleId);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/GetCurrentCustomerEmail", ReplyAction = "*")]
        string GetCurrentCustomerEmail(string login, string password, string customerEmail);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/GetCurrentCustomerId", ReplyAction = "*")]
        string GetCurrentCustomerId(string login, string password, string customerEmail);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/RegisterCustomer", ReplyAction = "*")]
        string RegisterCustomer(string login, string password, string email, string lang);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/ResetPassword", ReplyAction = "*")]
        string ResetPassword(string login, string password, string email);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/GetCustomerBoxLink", ReplyAction = "*")]
        string GetCustomerBoxLink(string login, string password, string customerEmail);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/SaleBots", ReplyAction = "*")]
        int SaleBots(string login, string password, string customerEmail, string ids, bool isSubscription, int subscriptionDaysCount, int forProducts);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/RefundSale", ReplyAction = "*")]
        string RefundSale(string login, string password, int saleId);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/ChangeSubscription", ReplyAction = "*")]
        string ChangeSubscription(string login, string password, int saleId, int addDays);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/CreateBot", ReplyAction = "*")]
        string CreateBot(string login, string password, string botName, string fileName, string comment);

        [XmlSerializerFormat(SupportFaults = true)]
        [OperationContract(Action = "http://tempuri.org/UploadBotContent", ReplyAction = "*")]
        string UploadBotContent(string login, string password, int botId, string botContent, string comment);
    }
}
