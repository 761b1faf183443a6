/*
 * Shows a sign-in dialog for a product whose license must be reloaded, prefilled with credentials
 * read from the registry for that product's manufacturer, locale and name. The product constructor
 * loads those values through Prepare. The login button sends the current User to the shared
 * AuthorizationService on a worker thread, then either closes with a true DialogResult or shows an
 * inline error. The loginChanged and passwordChanged flags decide whether typed values replace the
 * stored ones, and tries caps a run of attempts at three until either field is edited again.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using InstGlobal;
using InstGlobal.UserAuth;
using InstHostWpf.Services;
using InstInterface;
using SupportLib;
using Logger = InstInterface.Logger;

namespace InstHostWpf.Forms
{
    public partial class ReloadLicenseWindow
    {
        #region Fields

        /// <summary>
        /// Counts attempts since the last Prepare or field edit; clicks are ignored once it reaches
        /// 3.
        /// </summary>
        private int tries;
        /// <summary>
        /// Holds the credentials sent on login, either loaded from the registry or a fresh User
        /// when none is stored.
        /// </summary>
        private User user;
        private ProductDescription product;
        /// <summary>
        /// Mirrors the last ChangeState call, so edits only redraw the layout when an error is
        /// showing.
        /// </summary>
        private bool isErrorState;
        private AuthorizationService authorizationService;
        /// <summary>
        /// Set once the user focuses or edits the field; only then does the typed value overwrite
        /// the stored one on login.
        /// </summary>
        private bool loginChanged;
        private bool passwordChanged;
        #endregion

        #region Constructors

        /// <summary>
        /// Only localizes the texts; the product constructors are needed to load credentials,
        /// because Prepare and the service are set up there.
        /// </summary>
        public ReloadLicenseWindow()
        {
            InitializeComponent();

            title.Text = Localize.ReloadLicenseWindow_Title;
            email.Text = Localize.ReloadLicenseWindow_Email;
            password.Text = Localize.ReloadLicenseWindow_Password;
            errorMessage.Text = Localize.ReloadLicenseWindow_ErrorMessage;
            buttonText.Content = Localize.ReloadLicenseWindow_ButtonText;
            RemindLink.Inlines.Clear();
            RemindLink.Inlines.Add(Localize.ReloadLicenseWindow_RemindLink);

            tries = 0;
        }

        public ReloadLicenseWindow(ProductDescription product) : this()
        {
            this.product = product;
            // Starts in the normal layout before any credentials are loaded.
            ChangeState(false);
            authorizationService = AuthorizationService.GetInstance();

            Prepare();
        }

        public ReloadLicenseWindow(ProductDescription product, SplashScreen splash) : this(product)
        {
            // A zero TimeSpan closes the splash screen without a fade once this window exists.
            splash?.Close(new TimeSpan());
        }
        #endregion

        #region Methods
        private void Prepare(object param = null)
        {
            tries = 0;

            // Invoke runs the delegate on the window's dispatcher and waits for it, so user is set
            // before Block and the flag resets below.
            Dispatcher.Invoke(
                    () =>
                    {
                        authorizationService.CurrentProductDescription = product;
                        // A stored user with an empty login or hash is kept, but both fields are
                        // left as they are.
                        user = UserAuthInfo.GetAuthInfoFromRegistry(product.Manufacturer, product.Locale, product.Name);

                        if (user != null)
                        {
                            if (!string.IsNullOrEmpty(user.Login) && !string.IsNullOrEmpty(user.PasswordHash))
                            {
                                emailLabel.Text = SupportLib.UserAreaFunctions.Instance.ResolveUserLogin(user.Login, out var errorCode);
                                // The stored hash fills the password box; while passwordChanged
                                // stays false it is never copied into user.Password.
                                passwordLabel.Password = user.PasswordHash;
                            }
                        }
                        else
                        {
                            user = new User();
                            emailLabel.Text = string.Empty;
                            passwordLabel.Password = string.Empty;
                        }
                    });

            Block(false);
            if (isErrorState)
            {
                ChangeState(false);
            }

            // Reset last, so change handlers raised while the fields are filled do not count as
            // user edits.
            loginChanged = false;
            passwordChanged = false;
        }

        private void Block(bool isBlocked)
        {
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

        private void ChangeState(bool isErrorState, string message = null)
        {
            this.isErrorState = isErrorState;
            if (!isErrorState)
            {
                errorIcon.Visibility = Visibility.Hidden;
                errorMessage.Visibility = Visibility.Hidden;
                // The error layout moves the login button 41 units lower (222 to 263) and cuts the
                // remind label's bottom margin by the same 41 (108 to 67), making room for the
                // message.
                loginButton.Margin = new Thickness(180, 222, 180, 0);
                remindLabel.Margin = new Thickness(0, 0, 0, 108);
            }
            else
            {
                errorIcon.Visibility = Visibility.Visible;
                errorMessage.Visibility = Visibility.Visible;
                loginButton.Margin = new Thickness(180, 263, 180, 0);
                remindLabel.Margin = new Thickness(0, 0, 0, 67);

                if (message != null)
                {
                    errorMessage.Text = message;
                }
                else
                {
                    Logger.Write("No message for user. How?!");
                    errorMessage.Text = Localize.ReloadLicenseWindow_ErrorMessage;
                }
            }
        }

        private async void Button1_Click(object sender, RoutedEventArgs e)
        {
            // After three attempts further clicks do nothing, and editing either field resets
            // tries to 0. For example, three wrong passwords leave tries at 3 until the password
            // is retyped.
            if (tries < 3)
            {
                tries++;
                Block(true);
                if (passwordChanged)
                {
                    user.Password = passwordLabel.Password;
                }

                if (loginChanged)
                {
                    user.Login = emailLabel.Text;
                }

                // Stays None when there is no service, so that case takes the success branch.
                var error = ErrCode.None;
                if (authorizationService != null)
                {
                    Logger.Write("Authorize action has started.");
                    // Authorize runs off the UI thread, and its error code is copied inside the
                    // task so it matches this call. The code after the await resumes on the UI
                    // thread to update the controls.
                    await Task.Run(() =>
                    {
                        authorizationService.Authorize(user);
                        error = authorizationService.ErrorCode;
                    });
                }

                if (error == ErrCode.None)
                {
                    Logger.Write("Authorized.");
                    ChangeState(false);
                    // Setting DialogResult closes a window opened with ShowDialog and returns true
                    // to its caller.
                    DialogResult = true;
                }
                else if (error == ErrCode.BlockedIp)
                {
                    Logger.Write("IP blocked.");
                    ChangeState(true, Localize.ReloadLicenseWindow_IpBlockedErrorMessage);

                    // Controls are unblocked again so the user can retry while attempts remain.
                    Block(false);
                }
                else
                {
                    Logger.Write("Wrong credentials: " + error);
                    ChangeState(true);
                    Block(false);
                }
            }
        }

        private void RemindLink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Logger.Write("RemindLink_Click button start.");
                Process.Start(@"https://modeling.example/");
            }
            catch (Exception ex)
            {
                Logger.Write("Hyperlink can not be accessed!!", ex);
            }
        }

        /// <summary>
        /// Shared by the email and password boxes: the first focus of each clears its prefilled
        /// value so the user types afresh, and later focuses keep what was typed.
        /// </summary>
        private void emailLabel_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox labelEmail)
            {
                if (!loginChanged)
                {
                    labelEmail.Text = string.Empty;
                }
                loginChanged = true;
            }

            if (sender is PasswordBox labelPassword)
            {
                if (!passwordChanged)
                {
                    labelPassword.Password = string.Empty;
                }
                passwordChanged = true;
            }
        }

        private void TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Any edit starts a new run of three attempts and hides a shown error.
            tries = 0;
            loginChanged = true;
            if (isErrorState)
            {
                ChangeState(false);
            }
        }

        private void PasswordChanged(object sender, RoutedEventArgs e)
        {
            tries = 0;
            passwordChanged = true;
            if (isErrorState)
            {
                ChangeState(false);
            }
        }

        #endregion
    }
}
