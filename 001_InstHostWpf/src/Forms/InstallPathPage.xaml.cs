/*
 * A wizard page for choosing the install folder: it validates the typed path as it changes and
 * then picks the next page. Prepare fetches the shared PathValidationService, and until it runs
 * PathValidation does nothing. Typing or picking a folder in the dialog changes PathLabel, and its
 * TextChanged handler re-validates the path and enables or disables the continue button. On
 * confirm, the validated path is stored in the shared InstructionLoader instance. The next page is
 * then chosen from the product name, its status, its custom parameters and a registry scan for
 * folders of DLLs. In silent mode DoWork fills in the supplied path and presses continue in code.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using InstInterface;
using InstHostWpf.Services;
using Button = System.Windows.Controls.Button;
using TextBox = System.Windows.Controls.TextBox;
using Microsoft.Win32;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Interaction logic for InstallPathPage.xaml
    /// </summary>
    public partial class InstallPathPage : Page, IPage
    {
        /// <summary>
        /// Wizard navigator used to switch pages or exit with an error; only the second constructor
        /// sets it, so the designer constructor leaves it null.
        /// </summary>
        private PageControl control;
        private PageName id;
        /// <summary>
        /// Stays null until Prepare runs; ConfirmButton_Click reads its Path as the chosen folder.
        /// </summary>
        private PathValidationService service;

        /// <summary>
        /// Конструктор для дизайнера
        /// </summary>
        public InstallPathPage()
        {
            // Must run before the lines below, because the named controls only exist after the
            // XAML is loaded.
            InitializeComponent();
            title.Text = InstallerNew.Resources.Resources.InstallPathTitle;
            messageLabel.Text = InstallerNew.Resources.Resources.InstallPath2;
            ChooseButton.Content = InstallerNew.Resources.Resources.OpenFolder;
            continueButton.Content = InstallerNew.Resources.Resources.Next;
        }

        public InstallPathPage(PageControl control)
            : this()
        {
            this.control = control;
            this.id = PageName.InstallPathPage;
            this.errorLabel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Reports work only in silent mode, so DoWork drives the page without user input.
        /// </summary>
        public bool IsWorkNeeded()
        {
            return SilentInstallerService.IsSilentMode;
        }

        public void DoWork()
        {
            if (SilentInstallerService.IsSilentMode)
            {
                // Invoke runs the block synchronously on the page's UI thread, because controls
                // may only be touched there.
                this.Dispatcher.Invoke(() =>
                {
                    // An empty silent path keeps the default text from Prepare; a new text fires
                    // TextChanged, which validates it before the button check below.
                    if (string.IsNullOrEmpty(SilentInstallerService.InputInstallPath) == false)
                    {
                        this.PathLabel.Text = SilentInstallerService.InputInstallPath;
                    }

                    // The click is simulated only when validation left continue enabled; otherwise
                    // the page simply stays shown.
                    if (continueButton.IsEnabled)
                    {
                        this.ConfirmButton_Click(this, new RoutedEventArgs());
                    }
                });
            }
        }

        /// <summary>
        /// Обработчик кнопки "Далее"
        /// сохраняем пользовательский установочный путь
        /// после перехода к следующей странице
        /// </summary>
        private void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            // Takes the path from the validation service, i.e. the last text that PathValidation
            // passed to it, not from the text box.
            InstructionLoader.GetInstance().ChoosenPath = service.Path;
            IProductInstallInstruction currentProduct = InstructionLoader.GetInstance().product;
            var nameProduct = currentProduct.ProductDescription.Name;
            var statusProduct = InstructionLoader.GetInstance().product.Status;

            // A product whose name contains any of the four resource names and whose status is
            // Install goes to ExternalAssemblies when NeedShowEaPage finds DLLs, and otherwise to
            // LoginPage.
            if ((nameProduct.Contains(InstallerNew.Resources.Resources.ProductNameTcntDual)
                 || nameProduct.Contains(InstallerNew.Resources.Resources.ProductNameTcntSingle)
                 || nameProduct.Contains(InstallerNew.Resources.Resources.ProductNameTcntMultiuser)
                 || nameProduct.Contains(InstallerNew.Resources.Resources.ProductNameTcntNodelock))
                && statusProduct == ProductInstructionStatusEnum.Install)
            {
                if (NeedShowEaPage())
                {
                    control.NextPage(PageName.ExternalAssemblies);
                }
                else { control.NextPage(PageName.LoginPage); }
            }
            else
            {
                // Each parameter is compared with the exact text "false", and any other value
                // falls through to the next branch; e.g. skipExternalAssemblies = "false" leads to
                // InstallationPage whatever the second parameter holds.
                if (InstructionLoader.GetInstance().product.GetCustomParam("skipExternalAssemblies") == "false")
                    control.NextPage(PageName.InstallationPage);
                else if (currentProduct.GetCustomParam("skipZenveviaLicense") == "false")
                    control.NextPage(PageName.RegistrationPage);
                else
                    control.NextPage(PageName.LoginPage);
            }
        }

        /// <summary>
        /// Walks three levels of subkeys under a current-user registry key and returns true at the
        /// first version key whose Location folder exists and contains at least one .dll at any
        /// depth; any exception is logged and treated as false.
        /// </summary>
        private bool NeedShowEaPage()
        {
            try
            {
                var subKeys = RegistryActions.GetSubKeys(Registry.CurrentUser.OpenSubKey(@"SOFTWARE\LorveRex\Installer\ExternalAssemblesPath"));

                foreach (var subKey in subKeys)
                {
                    var productSubKeys = RegistryActions.GetSubKeys(subKey);

                    foreach (var productSubKey in productSubKeys)
                    {
                        var versionSubKeys = RegistryActions.GetSubKeys(productSubKey);

                        foreach (var versionSubKey in versionSubKeys)
                        {
                            // A key without a Location value holds no folder to check.
                            var location = versionSubKey?.GetValue(@"Location")?.ToString();
                            // With a null location this still yields a lone backslash, so the
                            // emptiness check below tests location rather than locationPath.
                            var locationPath = location + $"\\";
                            if (!string.IsNullOrEmpty(location) && Directory.Exists(locationPath))
                            {
                                // AllDirectories searches every subfolder; if the search throws,
                                // the catch below turns the error into false.
                                if (Directory.GetFiles(locationPath, $"*.dll", SearchOption.AllDirectories).Length > 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                
                return false;
            }
            catch (Exception e)
            {
                Logger.WriteE("Произошла ошибка при проверке реестра: " + e.Message + " // " + e.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Обработчик кнопки "Выбор папки", 
        /// вызов диалового окна выбора установочного пути
        /// </summary>
        private void ChooseButton_Click(object sender, RoutedEventArgs e)
        {
            Logger.Write("Пользователь нажал кнопку \"Выбора папки\"");
            try
            {
                // A Windows Forms dialog is used from WPF to pick the folder.
                FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
                folderDialog.Description = InstallerNew.Resources.Resources.SelectFolder;

                if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Setting the text fires TextChanged and so re-validates; a cancelled dialog
                    // leaves the path unchanged.
                    PathLabel.Text = folderDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Во время выбора директории для установки произошла ошибка", ex);
                // Any failure while choosing the folder ends the installer instead of staying on
                // the page.
                control.ExitWithError();
            }
        }

        /// <summary>
        /// Обработчик события изменения текста
        /// в поле ввода, отвечает за валидацию
        /// установочного пути
        /// </summary>
        private void PathLabel_TextChanged(object sender, TextChangedEventArgs e)
        {
            PathValidation();
        }

        private void PathValidation()
        {
            if (service != null)
            {
                // CurrentPathState is read only after Path is assigned, so it reflects the new
                // text.
                service.Path = PathLabel.Text;
                switch (service.CurrentPathState)
                {
                    // A missing folder is accepted just like a correct path; states not listed
                    // here leave the label and button as they were.
                    case PathState.FolderNotFound:
                    case PathState.Correct:
                        errorLabel.Visibility = Visibility.Hidden;
                        continueButton.IsEnabled = true;
                        break;
                    case PathState.Incorrect:
                        errorLabel.Content = InstallerNew.Resources.Resources.IncorrectPath;
                        errorLabel.Visibility = Visibility.Visible;
                        continueButton.IsEnabled = false;
                        break;
                    case PathState.NotEnoughMemory:
                        errorLabel.Content = InstallerNew.Resources.Resources.NotEnoughMemory;
                        errorLabel.Visibility = Visibility.Visible;
                        continueButton.IsEnabled = false;
                        break;
                } 
            }
        }

        /// <summary>
        /// Приостановить работу текущей страницы.
        /// </summary>
        public void Pause()
        { }

        /// <summary>
        /// Возобновить работу текущей страницы.
        /// </summary>
        public void Continue()
        { }

        /// <summary>
        /// Подготовить содержимое страницы к отображению.
        /// </summary>
        /// <param name="param">Параметры, которые будут использованы при подготовки.</param>
        public void Prepare(object param = null)
        {
            errorLabel.Visibility = Visibility.Hidden;
            // The text is set while service may still be null, in which case the TextChanged
            // handler validates nothing; that is why validation is called again below.
            PathLabel.Text = InstallerNew.Resources.Resources.DefaultPathFromRegistry;
            service = PathValidationService.GetInstance();
            // Continue starts disabled, and only the validation call below can enable it.
            continueButton.IsEnabled = false;
            PathValidation();
        }
    }
}
