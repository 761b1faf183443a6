/*
 * Wraps the generated BotStore SOAP client so that every service operation, sync and async, runs
 * through AttemptMakerHelper.AttemptAction. Each call is passed a callback that rebuilds the
 * client, along with the count 3. The wrapped client lives in one mutable field. The constructor
 * obtains it from WcfSoapHelper.GetSoapClient, and AttemptAction_RenewClient replaces it through
 * RenewSoapClient; both use the same factory lambda, which builds a client from an endpoint
 * configuration name and address. Every operation lambda reads that field when it is invoked, so a
 * call that runs after a renewal goes through the new client. An implicit conversion hands callers
 * whichever raw client the field holds at that moment.
 */
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using CyneRex.ProjectPublications.BotStoreServiceReference;
using Global.WcfHelpers;
using Global.Utilities;

namespace CyneRex.ProjectPublications.SmartSoapClients
{
    /// <summary>
    /// Only the parameterless constructor exists, so every instance starts from a client obtained
    /// through WcfSoapHelper rather than one supplied by the caller.
    /// </summary>
    public class SmartBotStoreSoapClient
    {
        /// <summary>
        /// Not readonly because AttemptAction_RenewClient overwrites it. The operation lambdas
        /// capture this rather than the field's value, so they always see the latest assignment.
        /// Sync and async methods share this one field, so a renewal triggered by any call changes
        /// the client used by every later call on the instance.
        /// </summary>
        private BotStoreSoapClient BotStoreClient;
        public SmartBotStoreSoapClient()
        {
            // A default-constructed client is handed to GetSoapClient together with a factory, and
            // the result is cast back to BotStoreSoapClient. If the helper returned an object of
            // another type, the cast would throw InvalidCastException and construction would fail.
            BotStoreClient = (BotStoreSoapClient)WcfSoapHelper.Instance.GetSoapClient(new BotStoreSoapClient(),
                                       (endpointConfigurationName, endpointAddress) =>
                                           new BotStoreSoapClient(endpointConfigurationName, endpointAddress));
        }

        /// <summary>
        /// Returns the field's value at the moment of conversion, not a snapshot fixed at
        /// construction. A reference obtained before a renewal keeps pointing at the replaced
        /// instance. Converting a null wrapper throws NullReferenceException when the field is
        /// read.
        /// </summary>
        public static implicit operator BotStoreSoapClient(SmartBotStoreSoapClient client)
        {
            return client.BotStoreClient;
        }

        /// <summary>
        /// Попытка получить список ботов
        /// </summary>
        public BotInfo[] GetBotList(String login, String password)
        {
            // A lambda is passed instead of the call's result so that AttemptAction can invoke it
            // itself, possibly more than once. Because the lambda reads the field each time, an
            // invocation after AttemptAction_RenewClient uses the new client. Login and password
            // are forwarded without checks, so null or empty values reach the service as given.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetBotList(login, password),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить список ботов
        /// </summary>
        public Task<BotInfo[]> GetBotListAsync(String login, String password)
        {
            // The lambda returns the Task started by the generated client, and this method returns
            // it without awaiting. Whether a fault that surfaces later, while the task is awaited,
            // leads to a renewal depends on how AttemptAction treats the returned Task.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetBotListAsync(login, password),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить список продаж
        /// </summary>
        public SaleInfo[] GetSales(String login, String password, String filterByCustomerEmail)
        {
            // filterByCustomerEmail is forwarded unchanged, so any special meaning of null or an
            // empty string is decided by the service, not here.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetSales(login, password, filterByCustomerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить список продаж
        /// </summary>
        public Task<SaleInfo[]> GetSalesAsync(String login, String password, String filterByCustomerEmail)
        {
            // Same forwarding as GetSales; only the generated async method is called instead, and
            // its Task is returned to the caller.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetSalesAsync(login, password, filterByCustomerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить продажи ботов
        /// </summary>
        public String GetSoldBots(String login, String password, String filterByCustomerEmail)
        {
            // The service's reply is returned as a raw String; no parsing or conversion into
            // objects happens in this wrapper.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetSoldBots(login, password, filterByCustomerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить продажи ботов
        /// </summary>
        public Task<String> GetSoldBotsAsync(String login, String password, String filterByCustomerEmail)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetSoldBotsAsync(login, password, filterByCustomerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить информацию о продаже
        /// </summary>
        public SaleInfo GetSaleInfo(String login, String password, Int32 saleId)
        {
            // saleId is forwarded as an Int32 with no range check, so zero or negative identifiers
            // are sent to the service unchanged.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetSaleInfo(login, password, saleId),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить информацию о продаже
        /// </summary>
        public Task<SaleInfo> GetSaleInfoAsync(String login, String password, Int32 saleId)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetSaleInfoAsync(login, password, saleId),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить адрес почтового ящика пользователя
        /// </summary>
        public String GetCurrentCustomerEmail(String login, String password, String customerEmail)
        {
            // customerEmail is passed both as the lookup value and unchanged; this wrapper does
            // not normalise case or trim whitespace.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetCurrentCustomerEmail(login, password, customerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить адрес почтового ящика пользователя
        /// </summary>
        public Task<String> GetCurrentCustomerEmailAsync(String login, String password, String customerEmail)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetCurrentCustomerEmailAsync(login, password, customerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить идентификатор пользователя
        /// </summary>
        public String GetCurrentCustomerId(String login, String password, String customerEmail)
        {
            // Same inputs as GetCurrentCustomerEmail, but it calls the service's identifier
            // operation and returns its String reply untouched.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetCurrentCustomerId(login, password, customerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка получить идентификатор пользователя
        /// </summary>
        public Task<String> GetCurrentCustomerIdAsync(String login, String password, String customerEmail)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetCurrentCustomerIdAsync(login, password, customerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка зарегистрировать пользователя
        /// </summary>
        public String RegisterCustomer(String login, String password, String email, String lang)
        {
            // If AttemptAction invokes the lambda again after a failure, the registration request
            // is sent again with identical arguments, including lang.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.RegisterCustomer(login, password, email, lang),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка зарегистрировать пользователя
        /// </summary>
        public Task<String> RegisterCustomerAsync(String login, String password, String email, String lang)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.RegisterCustomerAsync(login, password, email, lang),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка сбросить пароль пользователя в почтовом ящике
        /// </summary>
        public String ResetPassword(String login, String password, String email)
        {
            // Like registration, a repeated invocation would resend the reset request for the same
            // email.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.ResetPassword(login, password, email),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка сбросить пароль пользователя в почтовом ящике
        /// </summary>
        public Task<String> ResetPasswordAsync(String login, String password, String email)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.ResetPasswordAsync(login, password, email),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка посмотреть ссылку на почтовый ящик пользователя
        /// </summary>
        public String GetCustomerBoxLink(String login, String password, String customerEmail)
        {
            // Returns whatever String the service produces; the wrapper does not validate it as a
            // link.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetCustomerBoxLink(login, password, customerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка посмотреть ссылку на почтовый ящик пользователя
        /// </summary>
        public Task<String> GetCustomerBoxLinkAsync(String login, String password, String customerEmail)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.GetCustomerBoxLinkAsync(login, password, customerEmail),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка создать продажу
        /// </summary>
        public Int32 SaleBots(String login, String password, String customerEmail, String ids,
            Boolean isSubscription, Int32 subscriptionDaysCount, Int32 forProducts)
        {
            // The seven arguments are forwarded in the generated client's order and are not
            // cross-checked. For example, isSubscription false with subscriptionDaysCount 30 is
            // passed as is. The Int32 result comes straight from the service.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.SaleBots(login, password, customerEmail, ids,
                                                     isSubscription, subscriptionDaysCount, forProducts),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка создать продажу
        /// </summary>
        public Task<Int32> SaleBotsAsync(String login, String password, String customerEmail, String ids,
            Boolean isSubscription, Int32 subscriptionDaysCount, Int32 forProducts)
        {
            // The async variant forwards the same seven arguments and returns the generated
            // client's Task<Int32> without awaiting it.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.SaleBotsAsync(login, password, customerEmail, ids,
                                                     isSubscription, subscriptionDaysCount, forProducts),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка выполнить возврат продажи
        /// </summary>
        public String RefundSale(String login, String password, Int32 saleId)
        {
            // A repeated invocation by AttemptAction would send the refund request for the same
            // saleId again.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.RefundSale(login, password, saleId),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка выполнить возврат продажи
        /// </summary>
        public Task<String> RefundSaleAsync(String login, String password, Int32 saleId)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.RefundSaleAsync(login, password, saleId),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка изменить продление продажи
        /// </summary>
        public String ChangeSubscription(String login, String password, Int32 saleId, Int32 addDays)
        {
            // The sign of addDays is not checked here, so negative values reach the service
            // unchanged.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.ChangeSubscription(login, password, saleId, addDays),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка изменить продление продажи
        /// </summary>
        public Task<String> ChangeSubscriptionAsync(String login, String password, Int32 saleId, Int32 addDays)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.ChangeSubscriptionAsync(login, password, saleId, addDays),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка создать бота на портале
        /// </summary>
        public String CreateBot(String login, String password, String botName, String fileName, String comment)
        {
            // fileName is only a String argument; no file is opened or read by this method.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.CreateBot(login, password, botName, fileName, comment),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка создать бота на портале
        /// </summary>
        public Task<String> CreateBotAsync(String login, String password, String botName, String fileName, String comment)
        {
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.CreateBotAsync(login, password, botName, fileName, comment),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка загрузить содержимое бота на портал
        /// </summary>
        public String UploadBotContent(String login, String password, Int32 botId, String botContent, String comment)
        {
            // botContent travels as a single String parameter of the request, so the caller must
            // hold the whole content in memory before calling.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.UploadBotContent(login, password, botId, botContent, comment),
                               AttemptAction_RenewClient, 3);
        }

        /// <summary>
        /// Попытка загрузить содержимое бота на портал
        /// </summary>
        public Task<String> UploadBotContentAsync(String login, String password, Int32 botId, String botContent, String comment)
        {
            // Same arguments as the sync upload; the generated async method's Task is returned
            // directly.
            return AttemptMakerHelper
                .AttemptAction(() => BotStoreClient.UploadBotContentAsync(login, password, botId, botContent, comment),
                               AttemptAction_RenewClient, 3);
        }

        #region Методы

        /// <summary>
        /// Обновляет SoapClient, когда тот выдает ошибку.
        /// </summary>
        private void AttemptAction_RenewClient()
        {
            // Hands the current client to RenewSoapClient and stores whatever it returns, using
            // the same factory as the constructor. After this assignment, operation lambdas that
            // run again read the new client, while earlier implicit-conversion results still hold
            // the old one.
            BotStoreClient = (BotStoreSoapClient)WcfSoapHelper.Instance
                                       .RenewSoapClient(BotStoreClient, (endpointConfigurationName, endpointAddress) =>
                                           new BotStoreSoapClient(endpointConfigurationName, endpointAddress));
        }

        #endregion
    }
}
