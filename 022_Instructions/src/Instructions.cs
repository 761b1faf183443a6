/*
 * Describes one installable product to an installer framework by overriding its base members:
 * product metadata and icon, system prerequisites, an AppData folder, shortcuts, a program offered
 * after setup, and the action lists for install, uninstall, update and reinstall. Each action
 * carries a StartPercent, and within every list built here those values rise from the first action
 * to the last. Update and reinstall call the install and uninstall builders again for fresh action
 * objects and scale each list into one half of the 0 to 100 range. A group of helpers installs,
 * licenses, detects and removes a bundled third-party tool through the registry, its setup
 * executable and its uninstaller. Another helper returns a callback that stops compiler server
 * processes running from the install folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using InstInterface;
using InstInterface.InstallerActions;

namespace Instructions
{
    /// <summary>
    /// Install details come from the overrides below; inherited members such as UpdatedProduct,
    /// InstallProductPath, ImportOldSettings, Licenses and Logger supply the state they read.
    /// </summary>
    public class Instructions : ProductInstallInstructionBase
    {
        /// <summary>
        /// Registers the custom parameter IsDemoWithLicense as "true" in the constructor, so it is
        /// set before any other member of the instance can run.
        /// </summary>
        public Instructions()
        {
            AddCustomParam("IsDemoWithLicense", "true");
        }

        public override ProductDescription ProductDescription
        {
            get
            {
                // Every read of this property builds a new description and decodes the icon again;
                // GetShortcuts reads it twice for each shortcut name, once for Locale and once for
                // Version.
                ProductDescription product = new ProductDescription()
                {
                    Manufacturer = "CyneRex",
                    Name = "ZenvalorDroidEnterprise Demo",  
                    TypeID = "9dc14b00-815e-4fee-ac5d-34f0f88132e3",
                    BuildId = "160403.09.11.2025",
                    BuildDate = new DateTime(2025, 09, 11),
                    Version = "2.4.5.0",
                    Locale = "RU",
                    ProductType = ProductTypeEnum.TEST,
                    #region optional
                    UninstallIconName = @"\Progs\ZenvalorDroid.exe",
                    HelpLink = @"https://cynerex.example/RU/products/zennodroid/".ToLowerInvariant(),
                    URLInfoAbout = @"https://cynerex.example/RU/products/zennodroid/".ToLowerInvariant(),
                    URLUpdateInfo = @"https://cynerex.example/RU/products/zennodroid/".ToLowerInvariant(),
                    ProductSize = 1187
                    #endregion
                };
                // Any failure while decoding the embedded image is swallowed, so Icon stays unset
                // and the rest of the description is still returned.
                try
                {
                    product.Icon = Base64ToImage("iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOxAAADsQBlSsOGwAAAcpJREFUOE+lk1kvA1EYhvuDtJ2tqoZrv8KSqC1BlKqKWlptqWXqB0hwgagllgapXel06h9w4daFG4kIGnmdOR1Ge+pCPMmXzPkm85yZ93xjwT/5VRDTJEQzEkIXEgLHktFlKSuYJA/rpQtGTiX4D0V490TjbjFlBRFVxETW3NWzI6BrUzBWxTCCl/wTgmkRz2+PRgd4eLpH6wqP/Me70TFhBIEzgVYpTYscrVJYwUkNfClWUD/PwbNSZ6xMGEHvpYyePQkta7VoT8jo3HSRAJ0IpCSMl3mzb4FPrYE3LaOPCDo2HGhLVGLy2I3ZMzd8SSdGyVFGLgTErnkoWVNEBYGMC4NqNXzXMm26V51oXq6i1zqedRE9icKpTGd4zGZ5zKiFPKggqDkxnHXRxheNS9VoWJThJcfXt1E8A4rGIZ4zBFEyMGFSpdQvyBja4TCwzaN/i/12XTB3w8EypQmY0nijbRI6sGEkaaeS7lV2A4U8E8/xsOQ/XkkodsRVG5R0BWbOK0h4VoQPbQju29Gx5EDXsgOehAj/roTgEZnStEAy0AfrtZDB/p0fcxkrlKuCIHZipbv8RM9hkPwPYykR0UsBydsh2mfm4G8An7hcXFY5vaJhAAAAAElFTkSuQmCC");
                }
                catch { }
                return product;
            }
        }

        public override List<InstInterface.Requirements.ProductRequirement> GetRequirements()
        {
            // A new requirement list is built on each call; the x64 runtime entries set
            // OnlyForx64, and each installer entry lists the exit codes counted as success, where
            // 3010 is the standard Windows Installer code for success that needs a restart.
            return new List<InstInterface.Requirements.ProductRequirement>
            {
                new InstInterface.Requirements.WindowsXPRequirement()
                {
                    MinVersion = "1.0.0.0"
                },

                new InstInterface.Requirements.AmountOfFreeMemoryRequirement()
                {
                    NeedFreeMemory = 0,
                },

                new InstInterface.Requirements.WMIRequirement(),

                new InstInterface.Requirements.BitGuardWarningRequirement(),

                new InstInterface.Requirements.DotNetFrameworkRequirement()
                {
                    VersionDotNet = "v4.5.2",
                    ResourceName = "dotnet",
                    Parameters = "/norestart",
                    SuccessCodes = new List<int> { 0, 1641, 3010 },
                    RebootCodes = new List<int> { 1641, 3010 }
                },

                new InstInterface.Requirements.RedistributableRequirement()
                {
                    ResourceName = "vcredist2013x86",
                    Version = "2013 x86",
                    Link = @"https://www.microsoft.com/en-US/download/details.aspx?id=40784",
                    Parameters = "/q /norestart",
                    SuccessCodes = new List<int> { 0, 3010, 5100 },
                },

                new InstInterface.Requirements.RedistributableRequirement()
                {
                    ResourceName = "vcredist2013x64",
                    Version = "2013 x64",
                    OnlyForx64 = true,
                    Link = @"https://www.microsoft.com/en-US/download/details.aspx?id=40784",
                    Parameters = "/q /norestart",
                    SuccessCodes = new List<int> { 0, 3010, 5100 },
                },

                new InstInterface.Requirements.RedistributableRequirement()
                {
                    ResourceName = "vcredist2015x86",
                    Version = "2015 x86",
                    Link = @"https://www.microsoft.com/en-US/download/details.aspx?id=48145",
                    Parameters = "/q /norestart",
                    SuccessCodes = new List<int> { 0, 1638, 3010, 5100 },
                },

                new InstInterface.Requirements.RedistributableRequirement()
                {
                    ResourceName = "vcredist2015x64",
                    Version = "2015 x64",
                    OnlyForx64 = true,
                    Link = @"https://www.microsoft.com/en-US/download/details.aspx?id=48145",
                    Parameters = "/q /norestart",
                    SuccessCodes = new List<int> { 0, 1638, 3010, 5100 },
                }
            };
        }

        public override string ProductAppDataPath
        {
            get
            {
                // This relative path is appended to the roaming ApplicationData folder by
                // InstallActions, both for the unpacked settings and as the target of imported
                // Data, Settings and Snippets folders.
                return @"CyneRex\ZenvalorDroid\1";
            }
        }

        /// <summary>
        /// Actions are appended in a fixed order: register, unpack the product archive, the
        /// optional old-settings imports, the optional external assemblies copy, settings, backup,
        /// uninstaller, licenses. StartPercent rises along it (0, 30, 71 to 79, 80, 89, 90, 95).
        /// </summary>
        protected override List<InstallerAction> InstallActions()
        {
            List<InstallerAction> actions = new List<InstallerAction>();

            #region Set Actions

            // Product registration is the first action in the list and sits at 0 percent.
            InstInterface.InstallerActions.RegisterProductAction AddRegisterAction = new InstInterface.InstallerActions.RegisterProductAction()
            {
                StartPercent = 0
            };

            InstInterface.InstallerActions.CustomAction AddProxifierInstallSilent = new InstInterface.InstallerActions.CustomAction()
            {
                CustomName = "Proxifier Install Silent",
                StartPercent = 10,
                DoFunc = ProxifierInstallSilent
            };

            InstInterface.InstallerActions.GetFileListAction GetFileListAction = new InstInterface.InstallerActions.GetFileListAction()
            {
                StartPercent = 0,
                RegistryPath = UpdatedProduct != null ? UpdatedProduct.RegistryPath : string.Empty
            };

            InstInterface.InstallerActions.CustomAction KillRoslynProcessesAction = new InstInterface.InstallerActions.CustomAction()
            {
                StartPercent = 0,
                CustomName = "Kill Roslyn Processes",
                DoFunc = Function_KillRoslynProcesses(GetFileListAction)
            };

            // The archive is read from a stream and its files are registered; removing spaces from
            // the name gives "ZenvalorDroidEnterpriseDemo-RU-v2.4.5.0.pack".
            InstInterface.InstallerActions.ExtractFilesAction AddExtractFilesFromPackAction = new InstInterface.InstallerActions.ExtractFilesAction()
            {
                StartPercent = 30,
                NeedRegister = true,
                FromStream = true,
                ArchivePath = "ZenvalorDroidEnterprise Demo-RU-v2.4.5.0.pack".Replace(" ",""),
                TargetDir = InstallProductPath
            };

            // These four copy actions stay null unless ImportOldSettings is true, and the same
            // flag decides further down whether they are added to the list.
            InstInterface.InstallerActions.CopyFolderAction CopyDataSettingsAction = null;
            InstInterface.InstallerActions.CopyFolderAction CopySettingsAction = null;
            InstInterface.InstallerActions.CopyFolderAction CopySnippetsAction = null;
            InstInterface.InstallerActions.CopyFolderAction CopyConfigsAction = null;

            // An update over an install marked OldInstallStyle switches the inherited
            // ImportOldSettings flag on, so that install's folders are imported even if the flag
            // was not set before.
            if (UpdatedProduct != null && UpdatedProduct.OldInstallStyle)
            {
                ImportOldSettings = true;
            }

            // Every action in this block builds its source path from UpdatedProduct.InstallDir, so
            // this branch needs UpdatedProduct set whenever ImportOldSettings is true.
            if (ImportOldSettings)
            {
                // Copies Progs\Data from the old install into Data under the product AppData
                // folder; for an old install dir "D:\App" the source becomes "D:\App\Progs\Data".
                CopyDataSettingsAction = new InstInterface.InstallerActions.CopyFolderAction()
                {
                    StartPercent = 71,
                    FolderPath = UpdatedProduct.InstallDir + "\\" + "Progs" + "\\" + "Data",
                    CopyFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductAppDataPath + "\\" + "Data"
                };
                // The old Progs\Settings folder is copied with a WhiteList that names the global
                // settings, configuration, proxy parsing structures and first-run marker files.
                CopySettingsAction = new InstInterface.InstallerActions.CopyFolderAction()
                {
                    StartPercent = 73,
                    WhiteList = new List<string>
                    {
                        "globalsettings.settings",
                        "Configuration.xml",
                        "ProxyParsingStructs.xml",
                        "ProjectMaker_FirstRunMessageShowed",
                        "ZenvalorPoster_FirstRunMessageShowed"
                    },
                    FolderPath = UpdatedProduct.InstallDir + "\\" + "Progs" + "\\" + "Settings",
                    CopyFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductAppDataPath + "\\" + "Settings"
                };
                CopySnippetsAction = new InstInterface.InstallerActions.CopyFolderAction()
                {
                    StartPercent = 75,
                    FolderPath = UpdatedProduct.InstallDir + "\\" + "Progs" + "\\" + "Snippets",
                    CopyFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductAppDataPath + "\\" + "Snippets"
                };
                // Per-module .config files are taken from the old Progs folder, and their target
                // is a Configs folder directly under the roaming folder rather than the product
                // AppData path.
                InstInterface.InstallerActions.CopyFolderAction CopyCaptchaConfigsAction = new InstInterface.InstallerActions.CopyFolderAction()
                {
                    StartPercent = 77,
                    WhiteList = new List<string>
                    {
                        "JsdatiCaptcha.dll.config",
                        "MicrosoftTranslate.dll.config",
                        "RipCaptcha.dll.config",
                        "RuCaptcha.dll.config",
                        "RuoKuaiCaptcha.dll.config",
                        "SmsActivate.dll.config",
                        "SmsReg.dll.config",
                        "SmsVk.dll.config",
                        "UuwiseCaptcha.dll.config",
                        "YandexTranslate.dll.config",
                        "CyneRex.Spintax.ArticleForge.dll.config",
                        "CyneRex.Spintax.WordAi.dll.config",

                        "Anti-Captcha.dll.config",
                        "BaiduTranslate.dll.config",
                        "BypassCaptcha.dll.config",
                        "CapMonster2.dll.config",
                        "CaptchaBot.dll.config",
                        "DeathByCaptcha.dll.config",
                        "DeCaptcher.dll.config",
                        "GoogleTranslate.dll.config",
                        "GoogleTranslateGet.dll.config",
                        "GoogleTranslateViaWebInterface.dll.config",
                        "ImageDecodersCaptchaModule.dll.config",
                        "ImageTyperzCaptchaModule.config",
                        "ImageTyperzCaptchaModule.dll.config"
                    },
                    FolderPath = UpdatedProduct.InstallDir + "\\" + "Progs",
                    CopyFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + @"CyneRex\Configs"
                };

                // The captcha configs copy is stored in CopyConfigsAction, the variable that is
                // added to the list.
                CopyConfigsAction = CopyCaptchaConfigsAction;
            }

            // External assemblies come from the updated install when UpdatedProduct is set,
            // otherwise from OldExternalAssembliesPath when it is non-empty; with neither the
            // variable stays null and no copy is added.
            InstInterface.InstallerActions.CopyFolderAction CopyExternalAssembliesAction = null;
            if (UpdatedProduct != null)
            {
                CopyExternalAssembliesAction = new InstInterface.InstallerActions.CopyFolderAction()
                {
                    StartPercent = 79,
                    FolderPath = UpdatedProduct.InstallDir + "\\" + "Progs" + "\\" + "ExternalAssemblies",
                    CopyFolderPath = InstallProductPath + @"Progs\ExternalAssemblies"
                };
            }
            else if (!string.IsNullOrEmpty(OldExternalAssembliesPath))
            {
                CopyExternalAssembliesAction = new InstInterface.InstallerActions.CopyFolderAction()
                {
                    StartPercent = 79,
                    FolderPath = OldExternalAssembliesPath,
                    CopyFolderPath = InstallProductPath + @"Progs\ExternalAssemblies"
                };
            }

            // Unpacks the "settings" resource into the product AppData folder with Overwrite off
            // and without registering the files.
            InstInterface.InstallerActions.ExtractFilesAction AddExtractSettingsDir = new InstInterface.InstallerActions.ExtractFilesAction()
            {
                StartPercent = 80,
                NeedRegister = false,
                ArchiveResource = @"settings",
                Overwrite = false,
                TargetDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ProductAppDataPath
            };

            // The same "settings" resource is also saved as Progs\Settings\settings.bck inside the
            // install folder, and this copy is registered.
            InstInterface.InstallerActions.SaveFileFromResourceAction AddSaveFileFromResourceAction = new InstInterface.InstallerActions.SaveFileFromResourceAction()
            {
                StartPercent = 89,
                ResourceName = "settings",
                FilePath = InstallProductPath + @"\Progs\Settings\settings.bck",
                NeedRegister = true
            };

            // The uninstaller is created from the "uninstall" resource together with this
            // assembly's file name, Instructions.dll.
            InstInterface.InstallerActions.CreateUninstallerAction AddCreateUninstallerAction = new InstInterface.InstallerActions.CreateUninstallerAction()
            {
                StartPercent = 90,
                UninstallDllName = "Instructions.dll",
                UninstallResourceName = "uninstall"
            };

            // License data from the inherited Licenses property is applied with Progs as the local
            // extract directory, last in the list at 95 percent.
            InstInterface.InstallerActions.SetLicensesAction AddLicensesAction = new InstInterface.InstallerActions.SetLicensesAction()
            {
                StartPercent = 95,
                Licenses = Licenses,
                LocalExtractDirectory = "Progs"
            };

            

            #endregion

            // Registration and the archive unpack come before the imports, so the import copies
            // land after the new program files are in place.
            actions.Add(AddRegisterAction);
            actions.Add(AddExtractFilesFromPackAction);

            // The same flag that created the four import actions guards adding them, so no null
            // entry reaches the list.
            if (ImportOldSettings)
            {
                actions.Add(CopyDataSettingsAction);
                actions.Add(CopySettingsAction);
                actions.Add(CopySnippetsAction);
                actions.Add(CopyConfigsAction);
            }

            if (CopyExternalAssembliesAction != null)
            {
                actions.Add(CopyExternalAssembliesAction);
            }

            // The settings unpack follows the imports, and with Overwrite off it runs after
            // imported settings have already been copied.
            actions.Add(AddExtractSettingsDir);
            actions.Add(AddSaveFileFromResourceAction);
            actions.Add(AddCreateUninstallerAction);
            actions.Add(AddLicensesAction);

            return actions;
        }

        /// <summary>
        /// Builds the removal sequence: stop processes running from the install folder, read the
        /// file list, stop compiler server processes, remove files, unregister.
        /// </summary>
        protected override List<InstallerAction> UninstallActions()
        {
            List<InstallerAction> actions = new List<InstallerAction>();

            #region Set Actions

            KillProcessesAction AddKillProcessAction = new KillProcessesAction()
            {
                StartPercent = 0,
                WorkingDirectory = InstallProductPath
            };

            // RegistryPath comes from UpdatedProduct when one is set and is the empty string
            // otherwise.
            GetFileListAction GetFileListAction = new GetFileListAction()
            {
                StartPercent = 0,
                RegistryPath = UpdatedProduct != null ? UpdatedProduct.RegistryPath : string.Empty
            };

            // The callback reads the list action's InstallDir only when it runs, so
            // GetFileListAction has to come before it in the list, as it does here.
            CustomAction KillRoslynProcessesAction = new CustomAction()
            {
                StartPercent = 0,
                CustomName = "Kill Roslyn Processes",
                DoFunc = Function_KillRoslynProcesses(GetFileListAction)
            };

            // Takes the PathList collection exposed by GetFileListAction, which runs ahead of this
            // action in the list.
            RemoveFilesAction AddRemoveFilesAction = new RemoveFilesAction()
            {
                StartPercent = 10,
                PathList = GetFileListAction.PathList
            };

            CustomAction UninstallProxifierAction = new CustomAction()
            {
                CustomName = "Uninstall proxifier",
                StartPercent = 80,
                DoFunc = UninstallProxifier
            };

            // The updated product, which may be null, is handed to the unregister step.
            UnregisterProductAction AddUnregisterAction = new UnregisterProductAction()
            {
                StartPercent = 90,
                Updated = UpdatedProduct
            };


            #endregion

            // Killing processes comes first so files under the install folder are not held open
            // when removal starts.
            actions.Add(AddKillProcessAction);
            actions.Add(GetFileListAction);
            actions.Add(KillRoslynProcessesAction);
            actions.Add(AddRemoveFilesAction);
            actions.Add(AddUnregisterAction);

            return actions;
        }

        /// <summary>
        /// Install actions are scaled into 0 to 50 and placed first, and uninstall actions into 50
        /// to 100 after them, using integer division: install 77 becomes 38 and 95 becomes 47,
        /// while uninstall 10 becomes 55 and 90 becomes 95.
        /// </summary>
        protected override List<InstallerAction> UpdateActions()
        {
            List<InstallerAction> actions = new List<InstallerAction>();

            // Both builders return new action objects on each call, so the halving below never
            // compounds across calls.
            var installActions = InstallActions();
            var uninstallActions = UninstallActions();

            foreach (var item in installActions)
            {
                item.StartPercent = item.StartPercent / 2;
            }

            foreach (var item in uninstallActions)
            {
                item.StartPercent = 50 + item.StartPercent / 2;
            }

            actions.AddRange(installActions);
            actions.AddRange(uninstallActions);

            return actions;
        }

        /// <summary>
        /// The reverse of UpdateActions: uninstall runs first in 0 to 45 and install follows in 50
        /// to 97; for example install 30 becomes 65, and uninstall 10 becomes 5.
        /// </summary>
        protected override List<InstallerAction> ReinstallActions()
        {
            List<InstallerAction> actions = new List<InstallerAction>();

            var installActions = InstallActions();
            var uninstallActions = UninstallActions();

            foreach (var item in installActions)
            {
                item.StartPercent = 50 + item.StartPercent / 2;
            }

            foreach (var item in uninstallActions)
            {
                item.StartPercent = item.StartPercent / 2;
            }

            actions.AddRange(uninstallActions);
            actions.AddRange(installActions);

            return actions;
        }

        /// <summary>
        /// Builds five shortcuts: the main program and ProjectMaker on both the desktop and the
        /// Start menu, plus Diagnostic in the Start menu only, all resolved against
        /// InstallProductPath with Path.Combine.
        /// </summary>
        protected override List<InstInterface.ProductShortcut> GetShortcuts()
        {
            List<InstInterface.ProductShortcut> shortcuts = new List<InstInterface.ProductShortcut>();

            string installPath = InstallProductPath;

            ProductShortcut AddAssoShortcutToDesktop = new ProductShortcut()
            {
                Destination = ShortcutDestinationEnum.Desktop,
                Name = @"ZenvalorDroid Lite " + ProductDescription.Locale + " " + ProductDescription.Version,
                IconLocation = System.IO.Path.Combine(installPath, @"Progs\ZenvalorDroid.exe"),
                TargetPath = System.IO.Path.Combine(installPath, @"Progs\ZenvalorDroid.exe")
            };

            ProductShortcut AddAssoShortcutToStartMenu = new ProductShortcut()
            {
                Destination = ShortcutDestinationEnum.StartMenu,
                Name = @"ZenvalorDroid Lite " + ProductDescription.Locale + " " + ProductDescription.Version,
                IconLocation = System.IO.Path.Combine(installPath, @"Progs\ZenvalorDroid.exe"),
                TargetPath = System.IO.Path.Combine(installPath, @"Progs\ZenvalorDroid.exe")
            };


            AddAssoShortcutToDesktop.Name = @"ZenvalorDroidEnterprise Demo " + ProductDescription.Locale + " " + ProductDescription.Version;
            AddAssoShortcutToStartMenu.Name = @"ZenvalorDroidEnterprise Demo " + ProductDescription.Locale + " " + ProductDescription.Version;

            shortcuts.Add(AddAssoShortcutToDesktop);
            shortcuts.Add(AddAssoShortcutToStartMenu);

            ProductShortcut AddProjectMakerShortcutToDesktop = new ProductShortcut()
            {
                Destination = ShortcutDestinationEnum.Desktop,
                Name = @"ProjectMaker for ZenvalorDroid " + ProductDescription.Locale + " " + ProductDescription.Version,
                IconLocation = System.IO.Path.Combine(installPath, @"Progs\ProjectMakerZD.exe"),
                TargetPath = System.IO.Path.Combine(installPath, @"Progs\ProjectMakerZD.exe")
            };

            ProductShortcut AddProjectMakerShortcutToStartMenu = new ProductShortcut()
            {
                Destination = ShortcutDestinationEnum.StartMenu,
                Name = @"ProjectMaker for ZenvalorDroid " + ProductDescription.Locale + " " + ProductDescription.Version,
                IconLocation = System.IO.Path.Combine(installPath, @"Progs\ProjectMakerZD.exe"),
                TargetPath = System.IO.Path.Combine(installPath, @"Progs\ProjectMakerZD.exe")
            };

            shortcuts.Add(AddProjectMakerShortcutToDesktop);
            shortcuts.Add(AddProjectMakerShortcutToStartMenu);

            ProductShortcut AddDiagnosticShortcutToStartMenu =  new ProductShortcut()
            {
                Destination = ShortcutDestinationEnum.StartMenu,
                Name = @"Diagnostic",
                IconLocation = System.IO.Path.Combine(installPath, @"Progs\Diagnostic.exe"),
                TargetPath = System.IO.Path.Combine(installPath, @"Progs\Diagnostic.exe")
            };

            shortcuts.Add(AddDiagnosticShortcutToStartMenu);

            return shortcuts;
        }

        /// <summary>
        /// Disables error reporting with an empty list after the actions have finished; any
        /// exception is ignored so it cannot fail the installation.
        /// </summary>
        public override void PostActions()
        {
            try
            {
                ErrorReporting.DisableErrorReporting(new List<string>());
            }
            catch { }
        }

        /// <summary>
        /// The Russian label reads "Launch the program after installation"; the option points at
        /// ProjectMakerZD.exe under Progs and starts out checked.
        /// </summary>
        public override RunAfterProcessDesc GetRunAfterProcess()
        {
            return new RunAfterProcessDesc()
            {
                Name = "Запустить программу после установки",
                Path = InstallProductPath + @"\Progs\ProjectMakerZD.exe",
                Checked = true
            };
        }

        #region Custom Action Functions

        /// <summary>
        /// Installs the bundled tool from the "proxifier" resource unless a new enough copy is
        /// present, then either writes the license from the ProxifierKey parameter or marks the
        /// tool as not to be uninstalled. Every failure is logged and turned into false.
        /// </summary>
        private bool ProxifierInstallSilent()
        {
            try
            {
                Logger.Write("Check is Proxifier installed");

                Version ProxifierVersion = GetProxifierVersion();
                // Setup is skipped only when the detected version is at least 4.12 and
                // IsNeedProxifierLicense is exactly "false"; a missing version, an older one or
                // any other parameter value leads to a fresh install.
                if (ProxifierVersion != null && ProxifierVersion >= new Version(4, 12) && GetCustomParam("IsNeedProxifierLicense") == "false")
                {
                    Logger.Write("Proxifier v4.12 or highter is installed");
                }
                else
                {
                    // The setup executable is written to the user's temp folder and run from
                    // there.
                    string setupFile = string.Format(@"{0}\ProxifierSetup.exe", System.IO.Path.GetTempPath());

                    SaveFileFromResourceAction SaveFileAction = new SaveFileFromResourceAction()
                    {
                        ResourceName = "proxifier",
                        FilePath = setupFile,
                        NeedRegister = false
                    };
                    // The save action is run directly here instead of being queued in an action
                    // list.
                    SaveFileAction.Do();

                    Logger.Write("Install Proxifier start");

                    // Output redirection needs UseShellExecute off; the captured output is decoded
                    // as code page 866.
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo()
                    {
                        FileName = setupFile,
                        Arguments = "/verysilent /norestart ",
                        RedirectStandardOutput = true,
                        UseShellExecute = false,
                        StandardOutputEncoding = Encoding.GetEncoding("cp866"),
                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden
                    };

                    System.Diagnostics.Process proc = new System.Diagnostics.Process()
                    {
                        StartInfo = psi
                    };
                    proc.Start();

                    string Outputstr = "";
                    // Reading until ReadLine returns null blocks until the setup closes its output
                    // stream, so the wait loop after it mostly covers a process that is still
                    // shutting down.
                    using (System.IO.StreamReader sr = proc.StandardOutput)
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            Outputstr += "\r\n" + line;
                        }
                    }

                    // Polls once per second for up to 120 seconds; a process still running after
                    // that raises a timeout error that the outer catch turns into false.
                    int timeoutSeconds = 120;
                    int seconds;
                    for (seconds = 0; !proc.HasExited && seconds < timeoutSeconds; seconds++)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }

                    if (!proc.HasExited)
                    {
                        throw new Exception(string.Format("Install Proxifier timeout error ({0} sec)", timeoutSeconds));
                    }

                    if (proc.ExitCode != 0)
                    {
                        // Exit code 8 means the setup needs a restart; the user sees an error and
                        // the method returns false without throwing.
                        if (proc.ExitCode == 8) // 0x8
                        {
                            //Для установки необходимо перезагрузиться (Can't complete installation. It's required to restart the computer)
                            string title = "RU".ToLowerInvariant() == "ru" ?
                                "Не удалось завершить установку" : "Unable to complete the installation";
                            // The literal "RU" is what gets compared, so the Russian title and
                            // message are the ones chosen.
                            string message = "RU".ToLowerInvariant() == "ru" ?
                                "Требуется перезагрузка.\r\nПерезагрузите компьютер и запустите установку заново." :
                                "Reboot is requires.\r\nRestart your computer and run the installation again.";

                            InstructionProcessor.InstallProcessError(title, message);
                            return false;
                        }
                        // Any other non-zero exit code is thrown and reaches the outer catch,
                        // which logs it and returns false.
                        throw new Exception("Proxifier install error. ExitCode: " + proc.ExitCode);
                    }

                    try
                    {
                        //даже если файл вдруг не удалится, то ничего страшного
                        //он будет находиться во временной папке, которая очищается автоматически
                        if (System.IO.File.Exists(setupFile))
                        {
                            System.IO.File.Delete(setupFile);
                        }
                    }
                    catch { }

                    Logger.Write("Install Proxifier finish");
                }

                Logger.Write("Check Proxifier license");

                // An empty or missing ProxifierKey skips registration: the NoProxifierUninstall
                // marker is written and the method returns true.
                string key = GetCustomParam("ProxifierKey");
                if (string.IsNullOrEmpty(key))
                {
                    // OpenSubKey does not create the key, so the marker is written only if the
                    // product's key already exists under HKCU; UninstallProxifier() reads this
                    // marker to skip removal.
                    using (Microsoft.Win32.RegistryKey RegZenvalorPoster = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\CyneRex\\ZenvalorDroid\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
                    {
                        if (RegZenvalorPoster != null)
                        {
                            RegZenvalorPoster.SetValue("NoProxifierUninstall", 1);
                        }
                    }

                    Logger.Write("Proxifier license is already exists");
                    return true;
                }
                
                Logger.Write("Registrate Proxifier start");

                if (string.IsNullOrEmpty(key))
                {
                    throw new Exception("Proxifier key is null");
                }

                // CreateSubKey opens the license key or creates it, and the key and owner values
                // are written under HKCU.
                using (Microsoft.Win32.RegistryKey Registry = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Initex\\Proxifier\\License\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    if (Registry != null)
                    {
                        Registry.SetValue("Key", key);
                        Registry.SetValue("Owner", "CyneRex");
                    }
                }

                Logger.Write("Registrate Proxifier finish");
            }
            catch (Exception ex)
            {
                Logger.Write("ProxifierInstallSilent error: " + ex.Message, InstInterface.Logger.MessageStatus.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uninstall wrapper that returns true on every path, so a failed removal is only logged
        /// and never stops the sequence.
        /// </summary>
        private bool UninstallProxifier()
        {
            try
            {
                Logger.Write("Check Proxifier uninstall");

                Version ProxifierVersion = GetProxifierVersion();
                // Removal is skipped under the same version and parameter test that skips setup in
                // ProxifierInstallSilent.
                if (ProxifierVersion != null && ProxifierVersion >= new Version(4, 12) && GetCustomParam("IsNeedProxifierLicense") == "false")
                {
                    Logger.Write("Proxifier ver " + ProxifierVersion.ToString() + " installed and license exists, skip uninstall");
                    return true;
                }

                using (Microsoft.Win32.RegistryKey RegZenvalorPoster = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\CyneRex\\ZenvalorDroid\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    if (RegZenvalorPoster != null)
                    {
                        string[] nameSubkeys = RegZenvalorPoster.GetValueNames();
                        // A NoProxifierUninstall value, left when no key was supplied at install
                        // time, also skips removal.
                        if (Array.Exists(nameSubkeys, sk => sk == "NoProxifierUninstall"))
                        {
                            Logger.Write("Do not need uninstall Proxifier");
                            return true;
                        }
                    }
                }

                Logger.Write("UninstallProxifier start");
                //если при установке был указан ключ, лицензия тоже удаляется
                bool needUninstallLic = GetCustomParam("IsNeedProxifierLicense") == "true";
                // The license key is deleted only when IsNeedProxifierLicense is "true"; the
                // static overload's result is not checked.
                var uninstallProxifierResult = UninstallProxifier(needUninstallLic);
            }
            catch (Exception ex)
            {
                Logger.Write("UninstallProxifier error: " + ex.Message, InstInterface.Logger.MessageStatus.Error);
            }
            Logger.Write("UninstallProxifier finish");

            return true;
        }


        /// <summary>
        /// Finds the tool's executable from the default value of its file-type DefaultIcon key
        /// under HKLM, returning null when the key or value is missing or reading fails.
        /// </summary>
        public static string GetProxifierExePath()
        {
            string exePath = null;
            try
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Classes\Proxifier.Document\DefaultIcon"))
                {
                    if (key != null)
                    {
                        object val = key.GetValue("");
                        if (val != null)
                        {
                            exePath = val.ToString();
                            // Strips the icon index after the last comma, for example
                            // "C:\Tools\App.exe,0" becomes "C:\Tools\App.exe"; a string with no
                            // comma, or one whose only comma is first, is kept as is.
                            int comma = exePath.LastIndexOf(',');
                            if (comma > 0)
                                exePath = exePath.Substring(0, comma);
                        }
                    }
                }
            }
            catch { }
            return exePath;
        }

        /// <summary>
        /// Returns null when the executable cannot be found or read, since a null or missing path
        /// makes GetVersionInfo throw and the catch swallows it.
        /// </summary>
        public static Version GetProxifierVersion()
        {
            try
            {
                string exePath = GetProxifierExePath();
                System.Diagnostics.FileVersionInfo fv = System.Diagnostics.FileVersionInfo.GetVersionInfo(exePath);
                // The major part comes from the file version and the minor part from the product
                // version; a file reporting 4 and a product reporting 12 yield 4.12.
                return new Version(fv.FileMajorPart, fv.ProductMinorPart);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Static removal routine: optionally deletes the license key, then runs the tool's
        /// uninstaller silently and reports true only when it exits with code 0.
        /// </summary>
        public static bool UninstallProxifier(bool removeLic = true)
        {
            try
            {
                // Errors while deleting the license key, such as the key not existing, are ignored
                // so the uninstall still proceeds.
                if (removeLic)
                {
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Initex\Proxifier\License");
                }
            }
            catch { }

            try
            {
                // With no executable path, GetDirectoryName returns null and the method returns
                // false before touching any process.
                string exePath = GetProxifierExePath();
                string dir = System.IO.Path.GetDirectoryName(exePath);
                if (dir == null)
                    return false;

                // The uninstaller is expected to be unins000.exe in the same folder as the
                // executable; if it is missing the method returns false.
                string unins = System.IO.Path.Combine(dir, "unins000.exe");
                if (!System.IO.File.Exists(unins))
                    return false;

                // Завершим процесс Proxifier, если запущен
                var procs = System.Diagnostics.Process.GetProcessesByName("Proxifier");
                // Running instances are killed one by one before the uninstaller starts, and a
                // failure to kill one is ignored.
                foreach (var p in procs)
                {
                    try { p.Kill(); } catch { }
                }

                var proc = System.Diagnostics.Process.Start(unins, "/VERYSILENT /NORESTART");
                if (proc == null)
                    return false;

                // WaitForExit has no timeout here, so this call blocks until the uninstaller
                // finishes.
                proc.WaitForExit();
                return proc.ExitCode == 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a callback that stops compiler server processes started from the install folder,
        /// so their open files do not block later steps.
        /// </summary>
        private Func<bool> Function_KillRoslynProcesses(GetFileListAction fileList)
        {
            return new Func<bool>(() =>
            {
                try
                {
                    // InstallDir is read when the callback runs, not when it is built, so it holds
                    // whatever GetFileListAction has set by then.
                    var path = System.IO.Path.GetFullPath(fileList.InstallDir);

                    Logger.Write("KillRoslynProcesses start Dir: " + path);

                    // VBCSCompiler is the .NET compiler server process; only instances whose
                    // executable lies under the install folder are stopped.
                    var processes = System.Diagnostics.Process.GetProcessesByName("VBCSCompiler");
                    foreach (var proc in processes)
                    {
                        try
                        {
                            // Reading MainModule can throw for processes this installer may not
                            // inspect; that error is logged as a warning and the loop moves on to
                            // the next process.
                            string procPath = System.IO.Path.GetFullPath(proc.MainModule.FileName);

                            // The match is a plain prefix test of the full executable path against
                            // the full install path.
                            if (procPath.StartsWith(path))
                            {
                                if (proc != null && !proc.HasExited)
                                {
                                    proc.Kill();
                                    // After Kill, waits up to 5 seconds for the process to exit
                                    // before checking the next one.
                                    proc.WaitForExit(5000);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Write("Error KillRoslynProcesses: " + ex.Message, Logger.MessageStatus.Warning);
                        }
                    }

                    Logger.Write("KillRoslynProcesses finish");
                }
                catch (Exception ex)
                {
                    Logger.Write("Error KillRoslynProcesses: " + ex.Message, Logger.MessageStatus.Error);
                }

                // Returns true even after logged errors, so stopping these processes never fails
                // the action.
                return true;
            });
        }
            #endregion
        
    }
}
