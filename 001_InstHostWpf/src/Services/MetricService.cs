/*
 * Builds a product offers web address from an install instruction and a user, keeps it in a static
 * field, and opens it on request. SetAttributes must run before OpenPage. Any failure while
 * building leaves the address empty, so OpenPage then does nothing. The product name is split into
 * an app and an optional type, and the instruction status picks a type code. For fresh installs, a
 * registry scan under the current user's software key plus sales and purchase lookups decide
 * whether that code becomes "pur".
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows;
using InstGlobal.UserAuth;
using InstInterface;
using Microsoft.Win32;
using SupportLib;

namespace InstHostWpf.Services
{
    internal static class MetricService
    {
        /// <summary>
        /// Shared by SetAttributes and OpenPage: null until SetAttributes runs, empty after it
        /// fails.
        /// </summary>
        private static string _preparedLink;
        private static readonly string _sourceLink = "https://www.offers.example/";

        /// <summary>
        /// Only the five listed codes pass; null and any other string give false.
        /// </summary>
        private static bool IsValidAppType(string appType)
        {
            switch (appType)
            {
                case "adm":
                case "util":
                case "srv":
                case "adp":
                case "conf":
                    return true;
                default:
                    return false;
            }
        }

        public static void SetAttributes(IProductInstallInstruction product, User user)
        {
            string appType = null;
            try
            {
                var appTypeString = string.Empty;
                ProductDescription productDescription = product.ProductDescription;

                // Example: "Adm Srv" gives ["adm","srv"], so app is "adm" and type is "srv". A
                // one-word name such as "admconf" is handled by the check below.
                var productNames = productDescription.Name.ToLower().Split(' ');

                var app = productNames[0];
                if (productNames.Length > 1)
                    appType = productNames[1];

                // A second word that is not a known type is dropped, so neither the link nor the
                // registry match uses it.
                if (!IsValidAppType(appType)) appType = string.Empty;

                var isAdmInside = false;
                // A one-word name that starts with "adm" but is longer may carry its type after
                // the three-letter prefix.
                if (productNames.Length == 1 && app.StartsWith("adm") && app != "adm")
                {
                    // Example: "admutil" yields "util". isAdmInside records that the type was
                    // glued to the app, so compareLink joins them without a hyphen.
                    var calcAppType = app.Substring(3);
                    if (IsValidAppType(calcAppType))
                    {
                        app = "adm";
                        appType = calcAppType;
                        isAdmInside = true;
                    }
                }

                var version = productDescription.Version;

                var locale = productDescription.Locale.ToLower();
                var userName = user.UserId;

                switch (product.Status)
                {
                    case ProductInstructionStatusEnum.Update:
                        appTypeString = "upd";
                        break;
                    case ProductInstructionStatusEnum.Reinstall:
                        appTypeString = "ins";
                        break;
                    case ProductInstructionStatusEnum.Install:
                        appTypeString = "ins";

                        // "ins" stays unless the product is not found locally and none of the
                        // user's matching sales lists any hardware.
                        if (!ExistsLocal(app, appType))
                        {
                            // Example: app "adm" with type "srv" gives "adm-srv", glued "admutil"
                            // stays "admutil", and with no type it is just "adm".
                            var compareLink = app + (string.IsNullOrEmpty(appType) ?
                                            string.Empty :
                                            (isAdmInside ? appType : "-" + appType));
                            // All returns true on an empty sequence, so a user with no matching
                            // sales also reaches the purchase checks.
                            if (SupportLib.UserAreaFunctions.Instance.GetSalesForUser(user.Login, user.PasswordHash, compareLink).All(s => s.HardwareList.Count == 0))
                            {
                                // For "srv" the code becomes "pur" only if no purchased product
                                // name contains the app.
                                if (appType == "srv")
                                {
                                    var purchased = SupportLib.UserAreaFunctions.Instance.GetPurchasedProducts(user.Login, user.Password);

                                    if (purchased.Count(pName => pName.ToLower().Contains(app)) == 0)
                                        appTypeString = "pur";
                                }
                                else
                                    appTypeString = "pur";
                            }
                        }
                        break;
                    default:
                        // Any other status aborts building, and the catch below clears the
                        // address.
                        throw new InvalidOperationException("Параметр Status не установлен");
                }

                // Example: locale "eng", app "adm", type "srv", version "2.1", status Update and
                // user id 7 append "en/offers/adm/srv/?version=2.1&area=eng&type=upd&user=7" to
                // the base. Other locales go into the path unchanged.
                _preparedLink = _sourceLink + (locale == "eng" ? "en" : locale) +
                    "/offers/" + app +
                    (string.IsNullOrEmpty(appType) ? string.Empty : "/" + appType) +
                    "/?version=" + version + "&area=" + locale + "&type=" + appTypeString +
                    "&user=" + userName;
            }
            catch (Exception ex)
            {
                Logger.WriteE("Не удалось подготовить ссылку:\n" + ex.Message + Environment.NewLine + ex.StackTrace);
                _preparedLink = string.Empty;
            }
        }

        /// <summary>
        /// Passes the stored address to Process.Start only when SetAttributes produced a non-empty
        /// one.
        /// </summary>
        public static void OpenPage()
        {
            if (!string.IsNullOrEmpty(_preparedLink))
            {
                Process.Start(_preparedLink);
            }
        }

        /// <summary>
        /// Walks two levels of subkeys under a fixed key in HKCU. A second-level key whose
        /// lowercased name contains both app and appType counts as installed if any child key has a
        /// non-empty "Short description" value. An empty appType matches every name, because
        /// Contains("") is true.
        /// </summary>
        private static bool ExistsLocal(string app, string appType)
        {
            var keys = RegistryActions.GetSubKeys(Registry.CurrentUser.OpenSubKey("Software\\DalroNia"));
            foreach (var key in keys)
            {
                var subkeys = RegistryActions.GetSubKeys(key);

                foreach (var subkey in subkeys)
                {
                    if (subkey.Name.ToLower().Contains(app) && subkey.Name.ToLower().Contains(appType))
                    {
                        var actionKeys = RegistryActions.GetSubKeys(subkey);
                        foreach (var actionKey in actionKeys)
                        {
                            var actValue = actionKey.GetValue("Short description")?.ToString();
                            if (!string.IsNullOrEmpty(actValue))
                                return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
