/*
 * Page that runs the install, update or uninstall of the current product and reports back to the
 * page control. Prepare reads the product status to set the install path, the uninstall flag and
 * the message texts. DoWork marks the product in the current-user registry, then runs the
 * product's actions on a separate thread and blocks until they end. The product calls back through
 * the processor interface: ReportProgress moves the bar, InstallProcessError starts a rollback
 * once, and InstallProcessDone records the outcome and routes to the success or error page. Pause
 * and Continue suspend and resume that worker thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using InstInterface;
using InstHostWpf.Services;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Interaction logic for InstallationPage.xaml
    /// </summary>
    public partial class InstallationPage : Page, IPage, IProductInstallInstructionProcessor
    {
        private PageControl control;
        private PageName id;
        /// <summary>
        /// Показывает, нужно ли прервать установку.
        /// </summary>
        private bool abortPending = false;

        private IProductInstallInstruction product;

        /// <summary>
        /// Сервис аутентификации
        /// </summary>
        public AuthorizationService authorizationService;

        /// <summary>
        /// Written by InstallProcessDone and read by DoWork after the worker thread is joined, to
        /// decide whether to mark the product installed and create shortcuts.
        /// </summary>
        private bool isSuccess;

        /// <summary>
        /// Holds the combined title and message of the last reported error, shown when a run ends
        /// without success and wasn't aborted by the user.
        /// </summary>
        private string lastErrorMessage;
        /// <summary>
        /// errorType and reverseType start with the install texts from the constructor and are
        /// switched to the uninstall texts by Prepare when the status is Uninstall.
        /// </summary>
        private string errorType;
        private string reverseType;
        private bool uninstallMode;
        /// <summary>
        /// Kept so that Pause and Continue can suspend and resume the run; null until DoWork starts
        /// it.
        /// </summary>
        private Thread installThread;

        /// <summary>
        /// Конструктор для дизайнера
        /// </summary>
        public InstallationPage()
        {
            InitializeComponent();

            messageLabel.Text = InstallerNew.Resources.Resources.InstallationMessage;           
            errorType = InstallerNew.Resources.Resources.HeaderInstallationStr;
            reverseType = InstallerNew.Resources.Resources.InstallationProcessDisrupted;
        }

        public InstallationPage(PageControl control)
            : this()
        {
            this.control = control;
            this.id = PageName.InstallationPage;
        }

        public string InstallPath { get; set; }

        public string ChosenPath { get; set; }

        /// <summary>
        /// Set by the window when the user confirms exit during install; a failed run then ends
        /// with a repeatable "canceled" error instead of the last error message.
        /// </summary>
        public bool IsAbortedByUser { get; set; }

        public bool IsWorkNeeded()
        {
            return true;
        }

        public void DoWork()
        {
            product = InstructionLoader.GetInstance().product;

            try
            {
                // The key path is SOFTWARE\Manufacturer\Locale\Name\Version under the current
                // user; for manufacturer M, locale L, name P and version 1.0, it is
                // SOFTWARE\M\L\P\1.0.
                var thisProductLicense =
                    @"SOFTWARE\" + product.ProductDescription.Manufacturer + @"\" + product.ProductDescription.Locale + @"\" + product.ProductDescription.Name + @"\" + product.ProductDescription.Version;
                RegistryKey regKey = Registry.CurrentUser.OpenSubKey(thisProductLicense, true);

                // Uninstall leaves the key untouched; it may then be null if it was never created,
                // which the closing null checks allow for.
                if (uninstallMode)
                {
                    Logger.Write("Удаление ключа в реестре не производится");
                }
                else
                {
                    if (regKey == null)
                    {
                        regKey = Registry.CurrentUser.CreateSubKey(thisProductLicense);
                    }

                    // IsInstalled is written false before any action runs and becomes true only
                    // after a successful run below. The license from the authorization service is
                    // added here and cleared again by ResetState.
                    regKey.SetValue("IsInstalled", false);
                    Logger.Write("Ключ получен, создается ключ продукта в реестре");
                    product.Licenses.Add(AuthorizationService.GetInstance().ProductLicense);
                }

                // Join blocks the calling thread until DoActions returns; the separate thread
                // gives Pause and Continue something to suspend.
                installThread = new Thread(product.DoActions);
                installThread.Start();
                installThread.Join();

                // если установка была успешна, то нужно создать ярлыки
                if (!uninstallMode && isSuccess)
                {
                    // For a fresh install the key is reopened writable; for other statuses the
                    // handle opened or created above is reused.
                    if (product.Status == ProductInstructionStatusEnum.Install)
                    {
                        regKey = Registry.CurrentUser.OpenSubKey(thisProductLicense, true);
                    }

                    regKey.SetValue("IsInstalled", true);
                    ProductShortcut.CreateShortcuts(product, this, product.ProductShortcuts);
                }

                regKey?.Close();
                regKey?.Dispose();
            }
            catch (Exception e)
            {
                // Exceptions from the registry or the run go to the error page, with a title that
                // matches the mode.
                string Title;
                if (uninstallMode)
                {
                    Title = InstallerNew.Resources.Resources.UninstallationError;
                }
                else
                {
                    Title = InstallerNew.Resources.Resources.HeaderInstallationStr;
                }
                SendErrorMessage(Title, e.Message, false, e);
            }
        }

        /// <summary>
        /// Реализация интерфейса IProductInstallInstructionProcessor, создает строку
        /// состояния.
        /// </summary>
        /// <param name="operationName">Имя выполняемой операции.</param>
        /// <param name="progressState">Состояние прогресса операции.</param>
        /// <param name="writeToLog">Флаг записи состояния в лог.</param>
        public void ReportProgress(string operationName, int progressState, bool writeToLog = true)
        {
            // The bar is updated through BeginInvoke because progress arrives from the worker
            // thread; operationName and writeToLog are not used.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                ProgressBar.Value = progressState;
            }));
        }

        /// <summary>
        /// Обработчик ошибки установки продукта.
        /// </summary>
        /// <param name="errorTitile">Заголовок ошибки.</param>
        /// <param name="errorMessage">Описание ошибки.</param>
        public void InstallProcessError(string errorTitile, string errorMessage)
        {
            // Later errors in the same run are ignored, so only one rollback starts.
            if (abortPending)
            {
                return;
            }

            abortPending = true;

            try
            {
                // For example, title "Copy failed" and message "access denied" give "Copy failed:
                // access denied"; an empty or null message leaves just the title.
                var completeMessage = errorTitile + (string.IsNullOrEmpty(errorMessage) ? string.Empty : ": " + errorMessage);
                Logger.Write(InstallerNew.Resources.Resources.InstallationProcessDisrupted);
                this.Dispatcher.BeginInvoke(new System.Action(delegate
                {
                    Logger.Write("Во время установки возникла ошибка: " + completeMessage, Logger.MessageStatus.Error );
                    Logger.Write("Проводится откат изменений, внесенных во время установки");

                    // On the UI thread the bar turns red and the label names the interrupted
                    // operation and product; RollbackActions then starts on its own thread, which
                    // is not joined.
                    ProgressBar.Foreground = new SolidColorBrush(Color.FromArgb(255, 218, 71, 47));
                    var pd = product.ProductDescription;
                    productInfoLabel.Text = string.Format(InstallerNew.Resources.Resources.InstallationReverseButton,
                        reverseType,
                        pd.Name, pd.Locale, pd.Version);
                    
                    Thread thread = new Thread(new System.Threading.ThreadStart(product.RollbackActions));
                    thread.Start();

                    lastErrorMessage = completeMessage;
                }));
            }
            catch (Exception e)
            {
                SendErrorMessage(InstallerNew.Resources.Resources.InstallationError, e.Message, false, e);
            }
        }

        /// <summary>
        /// Called by the product when the run ends. Success routes to the success page; failure
        /// shows the error page and then restores the page through ResetState so it can be shown
        /// again.
        /// </summary>
        public void InstallProcessDone(bool isSuccess)
        {
            this.isSuccess = isSuccess;
            if (isSuccess)
            {
                control.NextPage(PageName.SuccessPage);
            }
            else
            {
                if (this.IsAbortedByUser == false)
                {
                    SendErrorMessage(InstallerNew.Resources.Resources.HeaderInstallationStr, lastErrorMessage, false);
                }
                else
                {
                    SendErrorMessage(InstallerNew.Resources.Resources.HeaderInstallationStr, InstallerNew.Resources.Resources.InstallWasCanceled, true);
                }

                ResetState();
            }
        }

        /// <summary>
        /// loggerMessage goes only to the log. The error page title combines errorType with the
        /// product name, and isRepeatable is passed through to the page.
        /// </summary>
        private void SendErrorMessage(string loggerMessage, string errorMessage, bool isRepeatable, Exception exception = null)
        {
            Logger.Write(loggerMessage, exception);
            control.ErrorPage(id, new ErrorPageInfo()
            {
                Title = string.Format(InstallerNew.Resources.Resources.ProductInstallationFailed, errorType, product.ProductDescription.Name),
                Message = errorMessage,
                IsRepeatable = isRepeatable
            });
        }

        /// <summary>
        /// Clears the abort flag and the licenses added in DoWork, then synchronously restores the
        /// blue bar at zero and the normal description text on the UI thread.
        /// </summary>
        public void ResetState()
        {
            IsAbortedByUser = false;
            product.Licenses.Clear();
            
            var pd = product.ProductDescription;
            this.Dispatcher.Invoke(new System.Action(delegate
            {
                ProgressBar.Foreground = new SolidColorBrush(Color.FromArgb(255, 70, 140, 210));
                ProgressBar.Value = 0;
                this.productInfoLabel.Text = String.Format(InstallerNew.Resources.Resources.InstallationPageDescription,
                    pd.Name, pd.Locale, pd.Version);
            }));
        }

        public void Pause()
        {
            if (installThread != null)
            { 
                // Acts on the worker thread only once it exists, so before DoWork nothing happens.
                // The window calls Pause and Continue around its exit confirmation dialog.
                installThread.Suspend();
            }
        }

        public void Continue()
        {
            if (installThread != null)
            { 
                installThread.Resume();
            }
        }

        public void Prepare(object param = null)
        {
            // Both flags are reset so a new run can report its first error and isn't treated as
            // cancelled.
            this.abortPending = false;
            this.IsAbortedByUser = false;

            try
            {
                authorizationService = AuthorizationService.GetInstance();
                var product = InstructionLoader.GetInstance().product;
                authorizationService.CurrentProduct = product;
                var pd = product.ProductDescription;

                productInfoLabel.Text = String.Format(InstallerNew.Resources.Resources.InstallationPageDescription,
                    pd.Name, pd.Locale, pd.Version);

                // Install takes the path validated on the path page and Update takes the path
                // stored in InstructionLoader. Uninstall leaves InstallPath unchanged and switches
                // the texts and the mode instead.
                if (product.Status == ProductInstructionStatusEnum.Install)
                {
                    InstallPath = PathValidationService.GetInstance().Path;
                    uninstallMode = false;
                }
                else if (product.Status == ProductInstructionStatusEnum.Update)
                {
                    InstallPath = InstructionLoader.GetInstance().ChoosenPath;
                    uninstallMode = false;
                }
                else if (product.Status == ProductInstructionStatusEnum.Uninstall)
                {
                    productInfoLabel.Text = string.Format(InstallerNew.Resources.Resources.UninstallationPageDescription,
                        pd.Name, pd.Locale, pd.Version);
                    errorType = InstallerNew.Resources.Resources.HeaderUninstallationStr;
                    reverseType = InstallerNew.Resources.Resources.UninstallationProcessDisrupted;
                    uninstallMode = true;
                }
                else if (product.Status == ProductInstructionStatusEnum.Update && !string.IsNullOrEmpty(SilentInstallerService.InputInstallPath))
                {
                    InstallPath = InstructionLoader.GetInstance().ChoosenPath;
                }

                // The label font shrinks one unit at a time until IsTextTrimmed reports that the
                // text fits.
                while (IsTextTrimmed())
                {
                    productInfoLabel.FontSize--;
                }
            }
            catch (Exception e)
            {
                Logger.Write(e.Message, e);
                control.ExitWithError();
            }
        }

        /// <summary>
        /// Measures the label text with its current typeface and size and compares the result with
        /// the label's Width; if Width is NaN, the comparison is false and no shrinking happens.
        /// </summary>
        private bool IsTextTrimmed()
        {
            var guessedWidth = new Typeface(productInfoLabel.FontFamily, productInfoLabel.FontStyle, productInfoLabel.FontWeight, productInfoLabel.FontStretch);
            var formattedText = new FormattedText(productInfoLabel.Text, System.Threading.Thread.CurrentThread.CurrentCulture,
                productInfoLabel.FlowDirection, guessedWidth, productInfoLabel.FontSize, productInfoLabel.Foreground);
            return formattedText.Width > productInfoLabel.Width;
        }
    }
}
