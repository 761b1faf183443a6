// Stand-in for the user area, the sign-in and licence service of the vendor that SupportLib talks
// to. It can't be reached from here: it never initializes and refuses every request with
// NoServerConnection, returning nothing.
using System.Collections.Generic;
using InstInterface;

namespace SupportLib
{
    public class UserAreaFunctions
    {
        public static class UserAreaLocalization
        {
            public static string Localization { get; set; }
        }

        public static UserAreaFunctions Instance { get; } = new UserAreaFunctions();

        public bool NeedTraceRequests { get; set; }

        public bool Initialized => false;

        public string NameOfUsing { get; set; }

        public ErrCode? Error => ErrCode.NoServerConnection;

        public string ResolveUserLogin(string login, out ErrCode errCode)
        {
            errCode = ErrCode.NoServerConnection;
            return null;
        }

        public bool IsUserExists(string login, string passwordHash, out string existingUserLogin, out string connectingLogin, out ErrCode errCode)
        {
            existingUserLogin = null;
            connectingLogin = null;
            errCode = ErrCode.NoServerConnection;
            return false;
        }

        public HardwareDescription GetHardware(string login, string passwordHash, SaleDescription sale, string hardwareFile, out ErrCode errCode)
        {
            errCode = ErrCode.NoServerConnection;
            return null;
        }

        public License DownloadLiscenseFiles(string login, string passwordHash, string version, SaleDescription sale, HardwareDescription hardware, out ErrCode errCode)
        {
            errCode = ErrCode.NoServerConnection;
            return null;
        }

        public List<SaleDescription> GetSalesForUser(string login, string passwordHash, ProductDescription product, out ErrCode errCode)
        {
            errCode = ErrCode.NoServerConnection;
            return null;
        }

        public IEnumerable<SaleDescription> GetSalesForUser(string login, string passwordHash, string productName)
        {
            return null;
        }

        public IEnumerable<string> GetPurchasedProducts(string login, string password)
        {
            return null;
        }
    }
}
