/*
 * Main installer window: it obtains the instruction loader, builds the PageControl that drives the
 * pages, and intercepts closing to ask for confirmation. In silent mode with a hidden window, it
 * keeps itself hidden and out of the taskbar.
 */
using System;
using System.ComponentModel;
using System.Windows;
using InstInterface;
using InstHostWpf.Services;
using Window = System.Windows.Window;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Interaction logic for InstallationWindow.xaml
    /// </summary>
    public partial class InstallationWindow : Window
    {
        private PageControl control;
        InstructionLoader instructionLoader;
        /// <summary>
        /// Сервис аутентификации
        /// </summary>
        public AuthorizationService authorizationService;
        public bool IsSuccessInstall { get; set; }

        public InstallationWindow()
        {
            InitializeComponent();

            try
            {
                Logger.Write("Попытка инициализации сервиса загрузки инструкций");
                instructionLoader = InstructionLoader.GetInstance();
            }
            catch (Exception e)
            {
                // A failure in either setup step is logged and closes the window; the second step
                // still runs after the first one fails.
                Logger.Write("Во время инициализации сервиса загрузки инструкций произошла ошибка", e);
                this.Close();
            }

            try
            {
                Logger.Write("Попытка инициализации окна установки");
                control = new PageControl(this, Dispatcher);
            }
            catch (Exception e)
            {
                Logger.Write("Во время инициализации окна установки произошла ошибка", e);
                this.Close();
            }
        }

        private void InstallationWindow_Closing(object sender, CancelEventArgs e)
        {
            bool confirm = true;

            // Success and error pages close without asking. On any other page, the current page is
            // paused while the confirm dialog is open and resumed afterwards, whatever the answer.
            if (control.CurrentPageName != PageName.SuccessPage
                && control.CurrentPageName != PageName.ErrorPage)
            {
                bool IsUninstallPage = false;
                if (InstructionLoader.GetInstance().product.Status == ProductInstructionStatusEnum.Uninstall)
                {
                    IsUninstallPage = true;
                }
                ExitConfirm confirmWindow = new ExitConfirm(IsUninstallPage);
                confirmWindow.Owner = this;
                control.CurrentPage.Pause();

                // ShowDialog returns true only when the dialog set DialogResult, so closing the
                // dialog any other way counts as No and cancels the close.
                if (confirmWindow.ShowDialog() == confirm)
                {
                    // During install or update on the installation page, Yes doesn't close the
                    // window: the page is marked as aborted by the user and the close is
                    // cancelled. During uninstall, or on other pages, Yes lets the window close.
                    if (control.CurrentPage is InstallationPage processPage
                        && InstructionLoader.GetInstance().product.Status != ProductInstructionStatusEnum.Uninstall)
                    {
                        Logger.Write("На текущей странице запрещено выполнение процедуры отмены установки.");
                        processPage.IsAbortedByUser = true;
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }

                control.CurrentPage.Continue();
            }
        }

        /// <summary>
        /// Both handlers act only when silent mode asks for a hidden window: a state change hides
        /// the window, and becoming visible minimizes it and removes it from the taskbar.
        /// </summary>
        private void OnStateChanged(object sender, EventArgs args)
        {
            if (SilentInstallerService.IsSilentMode && SilentInstallerService.IsHiddenWindow)
            {
                this.Hide();
            }
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            if (SilentInstallerService.IsSilentMode && SilentInstallerService.IsHiddenWindow)
            {
                this.WindowState = WindowState.Minimized;
                this.ShowInTaskbar = false;
            }
        }
        
    }
}
