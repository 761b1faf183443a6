/*
 * Activates the current machine's hardware against a sale stored in the registry, then downloads a
 * license and installs it into the product's Licenses folder. ActivateHardwareAndReloadLicenses
 * checks product registration and allows at most one attempt per two minutes, using a timestamp in
 * the registry. It then reads the sale id and gets a user, either from stored credentials or
 * through a reconnect dialog. It runs the hardware-id generator and does the server work in the
 * callback that receives the generated file. When the server reports unknown hardware,
 * NoHardwareResolve tries every sale of the user and installs the license of the cheapest
 * available sale and hardware pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InstInterface;
using InstInterface.InstallerActions;
using SupportLib;
using Microsoft.Win32;
using InstGlobal.UserAuth;
using InstHostWpf.Forms;

namespace InstHost
{
    public class HelperActions
    {
        /// <summary>
        /// Base directory for installed licenses: the startup path with any "\Virtual Store"
        /// segment removed.
        /// </summary>
        public static readonly String ProductDir = System.Windows.Forms.Application.StartupPath.Replace(@"\Virtual Store", "");
        /// <summary>
        /// Hardware-id generator executable passed to CreateHardwareFile, built from the same
        /// stripped startup path as ProductDir.
        /// </summary>
        public static readonly String HidGenPath = String.Format(@"{0}\HardwareId.exe", System.Windows.Forms.Application.StartupPath.Replace(@"\Virtual Store", ""));


        public static System.Windows.SplashScreen Splash = null;

        //=====================================================================
        /// <summary>
        /// method try to activate harware and after that get and install licenses for product
        /// use after install  
        /// </summary>
        public static Boolean ActivateHardwareAndReloadLicenses(String locale, String productName, String version)
        {
            User user = null;

            try
            {
                ProductDescription product = null;
                List<ProductDescription> productInfoKitUpdateVariants = null;

                // This is shared static state, so the locale stays set after the method returns.
                SupportLib.UserAreaFunctions.UserAreaLocalization.Localization = locale;

                //проверяем регистрацию только в том случае, если наш продукт зарегистрирован
                if (!Utils.CheckProductRegistration(AuthorizationBackLogic.ApplicationRoot, locale, productName, version, out product, out productInfoKitUpdateVariants) || (product == null))
                    return false;

                DateTime tryTime = DateTime.Now;
                DateTime lastlicenseHelperStart = Utils.GetLastLicenseHelperStart(AuthorizationBackLogic.ApplicationRoot, locale, productName, version);


                // Throttle window: if the last start was at 10:00:00 and now is 10:01:30, the
                // difference of 1:30 is within 2:00 and the method returns false; at 10:02:01 it
                // proceeds. A stored time later than now never blocks.
                TimeSpan span = new TimeSpan(0, 2, 0);
                // Если время последней хелпер старт + 2 минуты позже текущего времени, то выходим.
                if (tryTime >= lastlicenseHelperStart && tryTime - lastlicenseHelperStart <= span)
                {
                    Logger.WriteW(String.Format(@"Мы как бы уже не пытаемся активировать продукт, ждите до {0}", (lastlicenseHelperStart + span).ToLongTimeString()));
                    Logger.Write(@"выходим из попыток запуска KeyVali, иначе будет бесконечный цикл");
                    return false;
                }
                // The attempt time is stored before any work is done, so even a run that fails
                // later blocks the next two minutes.
                Utils.SetLastLicenseHelperStart(AuthorizationBackLogic.ApplicationRoot, locale, productName, version, tryTime);


                //проверяем, есть ли в реестре наша продажа, до которой мы будем пытаться активировать хардвар
                String saleid = String.Empty;
                // A missing key is thrown only so it gets logged; saleid then stays empty and the
                // check below returns false.
                try
                {
                    String pathToSaleId = String.Format(AuthorizationBackLogic.ApplicationRoot + @"\{0}\{1}\{2}", locale, productName, version);
                    using (RegistryKey keyToSaleId = Registry.CurrentUser.OpenSubKey(pathToSaleId))
                    {
                        if (keyToSaleId != null)
                            saleid = (String)keyToSaleId.GetValue(AuthorizationBackLogic.SALE_ID);
                        else
                            throw new Exception(String.Format(@"Сомнительно, но окей. Не смог открыть ключ реестра для продукта {0} для перевода {1} и версии {2}", productName, locale, version));
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(String.Empty, ex);
                }

                if (String.IsNullOrEmpty(saleid))
                    return false;

                UserAreaFunctions userArea = UserAreaFunctions.Instance;
                // Nothing here initializes the user-area singleton, so an uninitialized one ends
                // the attempt.
                if (!userArea.Initialized)
                {
                    return false;
                }

                userArea.NameOfUsing = @"отдельном экземпляре хелпера";

                String currentHellConnectingLogin = String.Empty;
                String existingUserLogin;
                ErrCode errCode;

                UserOperations userOpers = new UserOperations();
                userOpers.Init();

                user = InstGlobal.UserAuthInfo.GetAuthInfoFromRegistry(AuthorizationBackLogic.ApplicationRoot, product.Locale, product.Name);
                // Stored credentials are kept only when login and hash are both non-empty and the
                // server confirms the user exists. Otherwise the reconnect dialog must return
                // true, and the user is then taken from the authorization service's logged user.
                if (user == null || (String.IsNullOrEmpty(user.Login) || String.IsNullOrEmpty(user.PasswordHash) || !userArea.IsUserExists(user.Login, user.PasswordHash, out existingUserLogin, out currentHellConnectingLogin, out errCode)))
                {
                    user = null;

                    if (new ReloadLicenseWindow(product).ShowDialog() != true)
                    {
                        Logger.Write(@"отменили переподключение");
                        return false;
                    }
                }

                bool activationresult = false;

                if (user == null)
                    user = InstHostWpf.Services.AuthorizationService.GetInstance().LoggedUser;

              // The callback receives the generated hardware file. Each failure path returns
              // without setting activationresult, which leaves the overall result false. errCode
              // is shared with the enclosing method.
              userOpers.CreateHardwareFileDone = (fileContent) =>
                {
                    if (String.IsNullOrEmpty(fileContent))
                    {
                        return;
                    }

                    SaleDescription sale = new SaleDescription() { Id = saleid };
                    HardwareDescription hardware =  userArea.GetHardware(user.Login, user.PasswordHash, sale, fileContent, out errCode);
                    if (errCode != ErrCode.Success)
                        return;

                    // In the unknown-hardware branch, activationresult is not set even when
                    // NoHardwareResolve installs a license, so the outer method still returns
                    // false.
                    if (hardware.Id == Utils.UNKNOWNHARDWARE)
                    {
                        Logger.Write(@"Обнаружен неизвестный хардвар при попытке его активации");
                        NoHardwareResolve(userArea, user, product, fileContent, out errCode);
                        return;
                    }
                    //пытаемся скачать лицензии
                    License license = userArea.DownloadLiscenseFiles(user.Login, user.PasswordHash, product.Version, sale, hardware, out errCode);
                    if (errCode != ErrCode.Success || license == null)
                    {
                        return;
                    }
                    // The downloaded license is written into ProductDir\Licenses.
                    SetLicensesAction setLicAction = new SetLicensesAction() { CustomSaveDir = ProductDir + @"\Licenses", Licenses = new List<ILicense>() { license } };
                    if (!setLicAction.Do())
                    {
                        return;
                    }

                    activationresult = true;
                };

                // The returned value is true only if the callback ran and set activationresult
                // before CreateHardwareFile returns.
                userOpers.CreateHardwareFile(HidGenPath);
                return activationresult;
            }
            catch (Exception ex)
            {
                // Any exception from registration, registry, dialog or server calls is logged and
                // turned into false.
                Logger.Write(String.Empty, ex);
                return false;
            }
        }





        /// <summary>
        /// Returns true only after a license is installed. Otherwise errCode carries the server or
        /// accessibility error; when only the final install fails, it keeps the value from the last
        /// successful GetHardware call.
        /// </summary>
        private static Boolean NoHardwareResolve(UserAreaFunctions userArea, User user, ProductDescription product, String base64HidFile, out ErrCode errCode)
        {
            List<SaleDescription> mySales = userArea.GetSalesForUser(user.Login, user.PasswordHash, product, out errCode);
            if (errCode != ErrCode.Success)
                return false;

            Dictionary<SaleDescription, HardwareDescription> forAvailable = new Dictionary<SaleDescription, HardwareDescription>();

            // A failed GetHardware for any single sale aborts the whole search, not only that
            // sale. Dictionary.Add throws if two sales compare as equal keys.
            foreach (SaleDescription sale in mySales)
            {
                HardwareDescription hd = userArea.GetHardware(user.Login, user.PasswordHash, sale, base64HidFile, out errCode);
                if (errCode != ErrCode.Success)
                    return false;

                forAvailable.Add(sale, hd);
            }

            List<SaleHardwareAccessibility> hardwaresForThisSales = new List<SaleHardwareAccessibility>();
            foreach (KeyValuePair<SaleDescription, HardwareDescription> kvp in forAvailable)
            { 
                hardwaresForThisSales.Add(new SaleHardwareAccessibility() { User = user, Sale = kvp.Key, Hardware = kvp.Value });
            }


            Logger.Write(@"10. Пойдём искать самую дешевую продажу и хард по которой будем пытаться чё-то активировать");
            // DefineOperations runs on every pair before IsAvailable and Cost are read below.
            hardwaresForThisSales.ForEach(item => item.DefineOperations());

            List<SaleHardwareAccessibility> availableHardwaresForThisSales = hardwaresForThisSales.FindAll(item => item.IsAvailable);
            if (availableHardwaresForThisSales.Count == 0)
            {
                Logger.Write(@"Не удалось выполнить активацию");
                errCode = ErrCode.CannotActivateThisHardware;
                return false;
            }

            // Sorts ascending by cost: costs 30, 10 and 20 become 10, 20 and 30, and the pair
            // costing 10 is chosen. List.Sort is not stable, so which pair wins among equal costs
            // is unspecified.
            availableHardwaresForThisSales.Sort(delegate(SaleHardwareAccessibility item1, SaleHardwareAccessibility item2)
                {
                    return item1.Cost - item2.Cost;
                });
            SaleHardwareAccessibility firstHardwareSale = availableHardwaresForThisSales.First();

            Logger.Write(@"12. Отправка запросов");
            if (!firstHardwareSale.ExecuteOperations())
            {
                errCode = firstHardwareSale.ErrorCode;
                return false;
            }

            // The product version is set on the chosen pair before its license is fetched in the
            // next step.
            firstHardwareSale.ProductVersion = product.Version;
            Logger.Write(@"14. Положим новую лицензию из выбранной комбинации хард-продажа");
            License license = firstHardwareSale.GetLicensesForThisAccessibility();
            if (license == null)
            {
                errCode = firstHardwareSale.ErrorCode;
                return false;
            }

            Logger.Write(@"15. Установим скачанную лицензию в каталог лицензий.");
            // Installs the license into the same Licenses directory as the main activation path.
            SetLicensesAction setLicAction = new SetLicensesAction() { CustomSaveDir = ProductDir + @"\Licenses", Licenses = new List<ILicense>() { license } };
            if (!setLicAction.Do())
                return false;


            return true;
        }
    }
}
