/*
 * Collects account credentials, authorizes through AuthorizationService and routes on according to
 * which license the account has. The constructor fetches the shared authorization service and the
 * product instruction. Prepare fills the fields either from silent-install input or from
 * credentials saved in the registry. The login click runs Authorize and then GetLicense on worker
 * threads before choosing the installation page, the license choice page or an error. The page
 * tracks an error display state, an attempt counter that edits reset, and a dirty flag that marks
 * fields filled from saved credentials.
 */
using InstHostWpf.Services;
using InstInterface;
using InstGlobal;
using InstGlobal.UserAuth;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using SupportLib;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Interaction logic for LoginPage.xaml.
    /// Страница логина.
    /// </summary>
    public partial class LoginPage : Page, IPage
    {
        /// <summary>
        /// Page identity passed to ErrorPage so that errors refer back to this page.
        /// </summary>
        private PageName id;
        public AuthorizationService authorizationService;   // Сервис авторизации.
        /// <summary>
        /// True while the error icon and message are shown; only ChangeState sets it, and DoWork
        /// skips the silent login while it is true.
        /// </summary>
        private bool isErrorState;
        private PageControl control;
        /// <summary>
        /// Install instruction whose product description selects which saved credentials Prepare
        /// loads.
        /// </summary>
        private IProductInstallInstruction product;
        /// <summary>
        /// True when the fields show a stored login and password hash from the registry; the click
        /// then sends the already loaded User instead of building one from the fields.
        /// </summary>
        private bool dirtyFlag;
        private User user;
        /// <summary>
        /// Login attempts since the last edit or Prepare; the click does nothing once this reaches
        /// three.
        /// </summary>
        private int tries;

        public LoginPage()
        {
            InitializeComponent();
            title.Text = Localization.Label.LoginPage.Title;
            email.Text = Localization.Label.LoginPage.Email;
            password.Text = Localization.Label.LoginPage.Password;
            errorMessage.Text = Localization.Error.Login.CommonError;
            buttonText.Content = Localization.Other.Button.Login;
            RemindLink.Inlines.Clear();
            RemindLink.Inlines.Add(Localization.Other.Link.Remind);
            dirtyFlag = false;
            tries = 0;
        }

        public LoginPage(PageControl control) : this()
        {
            this.control = control;

            try
            {
                Logger.Write("Получение инструкции.");
                if (authorizationService == null)
                {
                    authorizationService = AuthorizationService.GetInstance();      // Запрос сервиса авторизации у Singleton.
                }
                product = InstructionLoader.GetInstance().product;
                // CurrentProduct is set to the loaded instruction before any authorization call;
                // if either lookup throws, control.ExitWithError is called.
                authorizationService.CurrentProduct = product;
            }
            catch (Exception exception)
            {
                Logger.Write("Провал при определении инструкции", exception);
                control.ExitWithError();
            }
            id = PageName.LoginPage;
            // The page starts without the error display.
            ChangeState(false);
        }

        public bool IsWorkNeeded()
        {
            return SilentInstallerService.IsSilentMode;
        }

        public void DoWork()
        {
            // Silent login is skipped while an error is shown, so a failed silent attempt is not
            // repeated automatically.
            if (SilentInstallerService.IsSilentMode && !isErrorState)
            {
                Dispatcher.Invoke(() =>
                {
                    Button1_Click(this, new RoutedEventArgs());
                });
            }
        }

        private async void Button1_Click(object sender, RoutedEventArgs e)
        {
            // Attempts past three are ignored until TextChanged, PasswordChanged or Prepare resets
            // the counter; e.g. after three failed clicks the fourth does nothing until a field is
            // edited.
            if (tries < 3)
            {
                tries++;
                // The three authorization-failure branches below re-enable the controls. The
                // success path leaves them disabled, and Prepare re-enables them when the page is
                // shown again.
                Block(true);

                // Field values are read here on the UI thread; the worker task below only uses
                // these copies.
                string login = emailLabel.Text;
                string password = passwordLabel.Password;

                ErrCode error = ErrCode.None;

                if (authorizationService != null)
                {
                    Logger.Write("Выполнение авторизации.");
                    await Task.Run(() =>
                    {
                        // With saved credentials loaded, user already holds the registry login and
                        // hash, so it is sent unchanged.
                        if (!dirtyFlag)
                        {
                            user = new User()
                            {
                                Login = login,
                                Password = password
                            };
                        }
                        authorizationService.Authorize(user);
                        // The outcome is read from the service's ErrorCode right after Authorize,
                        // inside the same task.
                        error = authorizationService.ErrorCode;
                    });
                }

                if (error == ErrCode.None)
                {
                    ChangeState(false);
                    // GetLicense's return value is discarded; the result is taken afterwards from
                    // ErrorCode, ProductLicense and Accessibilities.
                    await Task.Run(() =>
                    {
                        return authorizationService.GetLicense();
                    });
                    try
                    {
                        if (authorizationService.ErrorCode != ErrCode.None)
                        {
                            // A failure after a successful login goes to an error page whose
                            // message is the error code's description.
                            control.ErrorPage(id, new ErrorPageInfo()
                            {
                                IsManyMessages = false,
                                IsRepeatable = true,
                                Title = Localization.Error.Install.CantRun,
                                Message = authorizationService.ErrorCode.GetEnumDescription()
                            });
                        }
                        else
                        {
                            // A license already held goes straight to installation; otherwise a
                            // non-empty set of accessible licenses leads to the license choice
                            // page.
                            if (authorizationService.ProductLicense != null)
                            {
                                control.NextPage(PageName.InstallationPage);    // Переход на страницу установки.
                            }
                            else
                            {
                                if (authorizationService.Accessibilities.Count != 0)
                                {
                                    control.NextPage(PageName.LicensePage);
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // An exception while checking the outcome or navigating is logged and
                        // shown as a generic can't-run error page.
                        Logger.Write("Провал при выполнении WebServiceClient.isLocaleActiveForYou", exception);
                        control.ErrorPage(id, new ErrorPageInfo()
                        {
                            IsRepeatable = true,
                            Message = Localization.Error.Install.NoBackground,
                            Title = Localization.Error.Install.CantRun
                        });
                    }
                }
                else if (error == ErrCode.BlockedIp)
                {
                    // A blocked IP and a lost connection get their own messages; any other code
                    // shows the common error through ChangeState with no message.
                    Logger.Write("Слишком много попыток");
                    ChangeState(true, Localization.Error.Login.TooManyTries);
                    Block(false);
                }
                else if (error == ErrCode.NoServerConnection)
                {
                    Logger.Write("Нет подключения к серверу");
                    ChangeState(true, Localization.Error.Login.NoConnection);
                    Block(false);
                }
                else
                {
                    Logger.Write("Аккаунт Пользователя в State, не равном 1 : " + error.ToString());
                    ChangeState(true);
                    Block(false);
                }
            }
        }

        private void RemindLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Logger.Write("Нажата ссылка Напомнить пароль.");
                // Opens the password restore page in the default browser; a failure is only
                // logged.
                Process.Start("https://www.vendor.example/profile/password/restore.html");    // Переход по ссылке.
            }
            catch (Exception exception)
            {
                Logger.Write("Провал при переходе на сайт", exception);
            }

        }

        /// <summary>
        /// Меняет состояние страницы. Добавляет сообщение об ошибке, если в этом есть необходимость.
        /// </summary>
        /// <param name="isErrorState">Правда всли состояние страницы после метода - ошибочность.</param>
        private void ChangeState(bool isErrorState, string message = null)
        {
            this.isErrorState = isErrorState;
            if (!isErrorState)
            {
                errorIcon.Visibility = Visibility.Hidden;
                errorMessage.Visibility = Visibility.Hidden;
                // The margins make room for the message: the button's top goes from 222 to 263 and
                // the remind label's bottom from 108 to 67, both shifting by 41.
                loginButton.Margin = new Thickness(180, 222, 180, 0);
                remindLabel.Margin = new Thickness(0, 0, 0, 108);
            }
            else
            {
                errorIcon.Visibility = Visibility.Visible;
                errorMessage.Visibility = Visibility.Visible;
                loginButton.Margin = new Thickness(180, 263, 180, 0);
                remindLabel.Margin = new Thickness(0, 0, 0, 67);
                // A null message is logged as unknown behaviour, and the common error text is
                // shown.
                if (message != null)
                {
                    errorMessage.Text = message;
                }
                else
                {
                    Logger.Write("Замечено неизвестное поведение страницы. Неизвестная ошибка");
                    errorMessage.Text = Localization.Error.Login.CommonError;
                }
            }
        }

        /// <summary>
        /// Блокирует кнопку Входа.
        /// </summary>
        private void Block(bool isBlocked)
        {
            // Blocking disables the inputs and the remind label and swaps the button caption for
            // the loading indicator.
            loginButton.IsEnabled = !isBlocked;
            emailLabel.IsEnabled = !isBlocked;
            passwordLabel.IsEnabled = !isBlocked;
            remindLabel.IsEnabled = !isBlocked;

            if (isBlocked)
            {
                buttonText.Visibility = Visibility.Hidden;
                loading.Visibility = Visibility.Visible;
            }
            else
            {
                buttonText.Visibility = Visibility.Visible;
                loading.Visibility = Visibility.Hidden;
            }
        }

        private void emailLabel_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focusing the email field after saved credentials were loaded clears both fields and
            // the flag, so the next click builds a new User from what is typed.
            if (dirtyFlag)
            {
                dirtyFlag = false;
                emailLabel.Text = string.Empty;
                passwordLabel.Password = string.Empty;
            }
        }

        public void Pause()
        {
        }

        public void Continue()
        {
        }

        public void Prepare(object param = null)
        {
            // Each time the page is shown, the attempt counter and the dirty flag are reset.
            tries = 0;
            dirtyFlag = false;
            Dispatcher.Invoke(() =>
            {
                // Silent-install credentials take priority and are used as a plain login and
                // password, so the dirty flag stays false.
                if (!string.IsNullOrEmpty(SilentInstallerService.InputLogin))
                {
                    emailLabel.Text = SilentInstallerService.InputLogin;
                    passwordLabel.Password = SilentInstallerService.InputPassword;
                    dirtyFlag = false;
                    return;
                }
                // Otherwise saved credentials are looked up by the product's manufacturer, locale
                // and name.
                user = UserAuthInfo.GetAuthInfoFromRegistry(product.ProductDescription.Manufacturer, product.ProductDescription.Locale, product.ProductDescription.Name);
                if (user != null)
                {
                    // Only a record with both a login and a hash fills the fields. The login is
                    // resolved for display, the hash goes into the password box and dirtyFlag is
                    // set. A record missing either leaves the fields unchanged.
                    if (!string.IsNullOrEmpty(user.Login) && !string.IsNullOrEmpty(user.PasswordHash))
                    {
                        ErrCode error;
                        emailLabel.Text = UserAreaFunctions.Instance.ResolveUserLogin(user.Login, out error);
                        passwordLabel.Password = user.PasswordHash;
                        dirtyFlag = true;
                    }
                }
                else
                {
                    emailLabel.Text = string.Empty;
                    passwordLabel.Password = string.Empty;
                }
            });
            // Re-enables controls left disabled by an earlier attempt and clears any error that is
            // still shown.
            Block(false);
            if (isErrorState)
            {
                ChangeState(false);
            }
        }

        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any edit to the login text restarts the three-attempt allowance and hides the error
            // display.
            tries = 0;
            if (isErrorState)
            {
                ChangeState(false);
            }
        }

        private void PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Editing the password has the same effect: the counter is reset and any error is
            // hidden.
            tries = 0;
            if (isErrorState)
            {
                ChangeState(false);
            }
        }
    }
}
