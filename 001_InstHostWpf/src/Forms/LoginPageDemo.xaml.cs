/*
 * Runs the demo sign-in page: it collects a login and password, authorizes them through the shared
 * authorization service and, on success, requests a license before moving to the installation
 * page. Credentials can be prefilled by Prepare, either from a login handed over by the
 * registration page or from values stored in the registry. A dirty flag records whether the boxes
 * still hold such prefilled values. While it is set, a click submits the stored user object
 * instead of building a new one from the boxes. A counter limits clicks to three until the user
 * edits a field or the page is prepared again. Long calls run on background tasks while the
 * controls are blocked and a loading indicator is shown.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

using System.Threading.Tasks;
using InstGlobal;
using InstInterface;
using InstGlobal.UserAuth;
using SupportLib;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Interaction logic for LoginPageDemo.xaml
    /// </summary>
    public partial class LoginPageDemo : Page, IPage
    {
        /// <summary>
        /// Passed as the sender to PageControl.ErrorPage so the error page knows which page raised
        /// the error.
        /// </summary>
        private PageName id;

        /// <summary>
        /// Taken from the service singleton in the constructor; Button1_Click skips the authorize
        /// step when it is null.
        /// </summary>
        public Services.AuthorizationService authorizationService;
        private bool isErrorState;

        private PageControl control;

        /// <summary>
        /// Product loaded by the instruction loader; given to the authorization service, and its
        /// description supplies the registry keys used by Prepare.
        /// </summary>
        private IProductInstallInstruction product;

        /// <summary>
        /// True while the boxes hold prefilled content rather than typed input; while set, a login
        /// click submits the stored user object.
        /// </summary>
        private bool dirtyFlag;
        private User user;
        /// <summary>
        /// Login clicks since the last reset; once it reaches 3, clicks do nothing until an edit or
        /// Prepare sets it back to 0.
        /// </summary>
        private int tries;

        public LoginPageDemo()
        {
            InitializeComponent();
            title.Text = "Вход";
            email.Text = "Email";
            password.Text = "Пароль";
            errorMessage.Text = "";
            buttonText.Content = "Демо-доступ";

            RemindLink.Inlines.Clear();
            RemindLink.Inlines.Add("Напомнить пароль");

            RegisterLink.Inlines.Clear();
            RegisterLink.Inlines.Add("Регистрация");

            // Starts dirty, so the first focus on the email box clears whatever it holds.
            dirtyFlag = true;
        }

        public LoginPageDemo(PageControl control) : this()
        {
            this.control = control;

            try
            {
                Logger.Write("Requests service for login... ");
                if (authorizationService == null)
                {
                    authorizationService = Services.AuthorizationService.GetInstance();
                }

                // The product is attached to the service before any authorization, so the service
                // knows which product the license is for.
                product = Services.InstructionLoader.GetInstance().product;
                authorizationService.CurrentProduct = product;
            }
            catch (Exception ex)
            {
                Logger.Write("Error in connects to login service! Try again!", ex);
                // A failure to reach the service ends the whole process through ExitWithError.
                control.ExitWithError();
            }

            id = PageName.LoginPage;

            // Start in the normal layout, with the error icon and message hidden.
            ChangeState(false);
        }

        public bool IsWorkNeeded()
        {
            return false;
        }

        public void DoWork()
        {

        }

        /// <summary>
        /// Authorizes on a background task; success leads to a license request and then the
        /// installation or error page, while a failure shows an inline message and unblocks the
        /// form.
        /// </summary>
        private async void Button1_Click(object sender, RoutedEventArgs e)
        {
            // At three attempts the click is ignored; TextChanged, PasswordChanged and Prepare
            // reset the counter.
            if (tries < 3)
            {
                tries++;
                Block(true);
                // Control values are read on the UI thread before Task.Run, because WPF controls
                // cannot be touched from the background task.
                string login = emailLabel.Text;
                string password = passwordLabel.Password;

                ErrCode error = ErrCode.None;

                if (authorizationService != null)
                {
                    Logger.Write("Try to login...");

                    await Task.Run(() =>
                    {
                        // When the fields are not dirty, a new user is built from the typed text;
                        // otherwise the user loaded from the registry by Prepare is sent as is.
                        if (!dirtyFlag)
                        {
                            user = new User()
                            {
                                Login = login,
                                Password = password
                            };
                        }

                        authorizationService.Authorize(user);
                        // The error code is captured inside the task and read after the await,
                        // back on the UI thread.
                        error = authorizationService.ErrorCode;
                    });
                }

                if (error == ErrCode.None)
                {
                    // On success only the error layout is cleared; the controls stay blocked while
                    // the page moves on.
                    ChangeState(false);

                    // The return value of GetLicense is discarded; the outcome is read from the
                    // service's ErrorCode instead.
                    await Task.Run(() => { return authorizationService.GetLicense(); });

                    try
                    {
                        if (authorizationService.ErrorCode != ErrCode.None)
                        {
                            // The error page is marked repeatable and shows the description text
                            // of the error code.
                            control.ErrorPage(id, new ErrorPageInfo()
                            {
                                IsManyMessages = false,
                                IsRepeatable = true,
                                Title = "Ошибка входа в сервис",
                                Message = authorizationService.ErrorCode.GetEnumDescription()
                            });
                        }
                        else
                        {
                            control.NextPage(PageName.InstallationPage);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("Error in logging! Try to restart installation", ex);
                        control.ErrorPage(id, new ErrorPageInfo()
                        {
                            IsRepeatable = true,
                            Message = "Ошибка входа в сервис",
                            Title = "Ошибка входа в сервис"
                        });
                    }
                }
                else if (error == ErrCode.BlockedIp)
                {
                    Logger.Write("User IP is blocked");
                    // Blocked IP, lost connection and any other code each show an inline message
                    // and unblock the form, so the user can retry while tries is below 3.
                    ChangeState(true, "Ваш IP заблокирован для входа в учетную запись из-за большого количества неверных попыток.");
                    Block(false);
                }
                else if (error == ErrCode.NoServerConnection)
                {
                    Logger.Write("Нет соединения с сервером");
                    ChangeState(true, "Нет соединения с сервером");
                    Block(false);
                }
                else
                {
                    Logger.Write("Incorrent login or password: " + error.ToString());
                    ChangeState(true);
                    Block(false);
                }
            }

        }

        //кнопка Регистрация
        private void RegisterLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                control.NextPage(PageName.RegistrationPage);
            }
            catch (Exception ex)
            {
                Logger.Write("Error in register link!", ex);
            }
        }

        //Кнопка Напомнить пароль
        private void RemindLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Logger.Write("Link to remind password");
                // Opens the password recovery page with the shell's default handler; any failure
                // is only logged.
                Process.Start("https://localhost/panelf/recovery/recovery_create.php");
            }
            catch (Exception ex)
            {
                Logger.Write("Error in register link!", ex);
            }
        }

        //блокиовка кнопок
        private void Block(bool isBlocked)
        {
            // Disables every input and link, so no second click can start while a request is
            // running.
            loginButton.IsEnabled = !isBlocked;
            emailLabel.IsEnabled = !isBlocked;
            passwordLabel.IsEnabled = !isBlocked;
            remindLabel.IsEnabled = !isBlocked;
            registerLabel.IsEnabled = !isBlocked;

            // The caption and the loading indicator swap places, so only one of them is visible at
            // a time.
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

        /// <summary>
        /// Shows or hides the error icon and text, moving the controls below them to make room.
        /// </summary>
        private void ChangeState(bool isErrorState, string message = null)
        {
            this.isErrorState = isErrorState;

            if (!isErrorState)
            {
                errorIcon.Visibility = Visibility.Hidden;
                errorMessage.Visibility = Visibility.Hidden;

                // The two layouts differ by 41 units: for example, the login button's top margin
                // goes from 222 to 263, and the remind link's bottom margin from 108 to 67.
                loginButton.Margin = new Thickness(180, 222, 180, 0);
                remindLabel.Margin = new Thickness(184, 0, 345, 108);
                registerLabel.Margin = new Thickness(353, 277, 186, 0);
                separator.Margin = new Thickness(321, 282, 329, 0);
            }
            else
            {
                errorIcon.Visibility = Visibility.Visible;
                errorMessage.Visibility = Visibility.Visible;

                loginButton.Margin = new Thickness(180, 263, 180, 0);
                remindLabel.Margin = new Thickness(184, 0, 345, 67);
                registerLabel.Margin = new Thickness(353, 318, 186, 0);
                separator.Margin = new Thickness(321, 323, 329, 0);
                // With no message given, a generic retry text is shown and the event is logged as
                // an unknown authorization error.
                if (message != null)
                {
                    errorMessage.Text = message;
                }
                else
                {
                    Logger.Write("Unknown error in authorization");
                    errorMessage.Text = "Не удалось авторизоваться. Попробуйте еще раз.";
                }

            }
        }

        /// <summary>
        /// The first focus after prefill clears both boxes and drops the dirty flag, so the next
        /// click builds a user from typed text.
        /// </summary>
        private void emailLabel_GotFocus(object sender, RoutedEventArgs e)
        {
            if (dirtyFlag)
            {
                dirtyFlag = false;
                emailLabel.Text = string.Empty;
                passwordLabel.Password = string.Empty;
            }
        }

        //сбросить
        public void ResetState()
        {
            // Clears both fields; the error layout is reset only when it is showing.
            emailLabel.Text = string.Empty;
            passwordLabel.Password = string.Empty;
            if (isErrorState)
                ChangeState(false);
        }

        /// <summary>
        /// Called when the page is shown: a non-null param is a login to put in the email box,
        /// otherwise stored credentials are looked up in the registry for this product.
        /// </summary>
        public void Prepare(object param = null)
        {
            tries = 0;
            // Cleared first, so a login passed in param counts as typed input; only a full
            // registry hit sets the flag again.
            dirtyFlag = false;

            this.Dispatcher.Invoke(() =>
            {
                if (param != null)
                {
                    emailLabel.Text = (string)param;
                }
                else
                {
                    // The registry is keyed by the product's manufacturer, locale and name.
                    user = UserAuthInfo.GetAuthInfoFromRegistry(product.ProductDescription.Manufacturer, product.ProductDescription.Locale,
                   product.ProductDescription.Name);

                    if (user != null)
                    {
                        // Fields are filled only when both the login and the stored hash are
                        // non-empty; the hash itself goes into the password box.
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
                        // The fields are cleared only when no stored user is found at all.
                        emailLabel.Text = string.Empty;
                        passwordLabel.Password = string.Empty;
                    }
                }
            });

            // Unblocks the form in case an earlier attempt left it blocked.
            Block(false);

            if (isErrorState)
                ChangeState(false);
        }

        public void Pause()
        {

        }

        public void Continue()
        {

        }

        /// <summary>
        /// Any edit starts a fresh set of three attempts and hides the error.
        /// </summary>
        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            tries = 0;
            if (isErrorState)
            {
                ChangeState(false);
            }
        }

        private void PasswordChanged(object sender, RoutedEventArgs e)
        {
            tries = 0;
            if (isErrorState)
            {
                ChangeState(false);
            }
        }
    }
}
