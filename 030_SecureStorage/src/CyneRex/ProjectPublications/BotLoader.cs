/*
 * Wraps one shared SOAP client for a bot store service and exposes async calls to list bots,
 * create a bot and upload bot content. Login and password are read from the registry once, when
 * the instance is first built, and are passed with every call.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using CyneRex.ProjectPublications.BotStoreServiceReference;
using CyneRex.ProjectPublications.SmartSoapClients;
using Global;

namespace CyneRex.ProjectPublications
{
    public class BotLoader
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode is thread-safe, so concurrent first reads of Instance
        /// still build only one BotLoader.
        /// </summary>
        private static readonly Lazy<BotLoader> instance = new Lazy<BotLoader>(() => new BotLoader());

        private string login;
        private string password;
        private SmartBotStoreSoapClient _client;

        private BotLoader()
        {
            this._client = new SmartBotStoreSoapClient();
            // Fills login and password by ref; they are never reread, so registry changes after
            // the first access are not seen.
            Global.UserAuthInfo.GetAuthInfoFromRegistry(Account.pro, ref this.login, ref this.password);
        }

        public static BotLoader Instance
        {
            get
            {
                return BotLoader.instance.Value;
            }
        }

        public async Task<BotInfo[]> GetBotsAsync()
        {
            return await this._client.GetBotListAsync(this.login, this.password);
        }

        public async Task<string> CreateBotAsync(string botName, string fileName, string comment)
        {
            return await this._client.CreateBotAsync(this.login, this.password, botName, fileName, comment);
        }

        public async Task<string> UploadBotContentAsync(int botId, string botContent, string comment)
        {
            return await this._client.UploadBotContentAsync(this.login, this.password, botId, botContent, comment);
        }
    }
}
