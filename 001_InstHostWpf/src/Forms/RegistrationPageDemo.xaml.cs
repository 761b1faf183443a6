/*
 * Runs the demo registration page: the user enters an email, which is checked and then registered
 * with the authorization service using an empty password. An email that is already registered
 * sends the user to the login page with that email prefilled. Any other outcome leads to a license
 * request, followed by the installation page or the error page. Clicks are limited to three until
 * the email is edited or the page is prepared again. Background calls run while the form is
 * blocked and a loading indicator is shown.
 */
using InstInterface;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using InstGlobal;
using SupportLib;


namespace InstHostWpf.Forms
{
    /// <summary>
    /// Логика взаимодействия для RegistrationPageDemo.xaml
    /// </summary>
    public partial class RegistrationPageDemo : Page, IPage
    {
        /// <summary>
        /// Page switcher supplied by the constructor; every navigation from this page goes through
        /// it.
        /// </summary>
        private PageControl control;
        private PageName id;
        public Services.AuthorizationService authorizationService;
        private bool isErrorState;

        /// <summary>
        /// Registration clicks since the last reset; at 3, further clicks are ignored.
        /// </summary>
        private int tries;

        //Конструктор меняет все строки на странице
        public RegistrationPageDemo()
        {
            InitializeComponent();
            title.Text = "Регистрация в панели управления";
            message.Text = "На указанную ниже почту будут отправлены предоставленные для \n входа в панель управления логин и пароль.";
            errorMessage.Text = "";
            buttonText.Content = "Продолжить";

            AccountLink.Inlines.Clear();
            AccountLink.Inlines.Add("Уже зарегистрирован");

            tries = 0;
        }

        public RegistrationPageDemo(PageControl control) : this()
        {
            this.control = control;
            // If the service cannot be obtained, the process exits through ExitWithError.
            try
            {
                Logger.Write("Requests service for login... ");
                if (authorizationService == null)
                {
                    authorizationService = Services.AuthorizationService.GetInstance();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Error in connects to login service! Try again!", ex);
                control.ExitWithError();
            }

            id = PageName.RegistrationPage;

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
        /// Each click clears any old error and blocks the form before validating, so one request
        /// runs at a time.
        /// </summary>
        private async void NextButtonClick(object sender, RoutedEventArgs e)
        {
            if (tries < 3)
            {
                tries++;
                ChangeState(false);
                Block(true);
                string login = emailTextBox.Text;
                // The email is checked on the UI thread before any service call; an invalid
                // address never reaches the service.
                var isCorrectEmail = authorizationService.IsCorrectEmail(login);
                ErrCode error = ErrCode.None;

                if (isCorrectEmail)
                {
                    Logger.Write("Registration...");

                    // Registration runs on a background task; the resulting code is captured
                    // inside it and read after the await.
                    await Task.Run(() =>
                    {
                        authorizationService.Registration(new global::InstGlobal.UserAuth.User() { Login = login, Password = string.Empty });
                        error = authorizationService.ErrorCode;
                    });

                    try
                    {
                        if (error == ErrCode.UserAlreadyExists)
                        {
                            // The email is passed as the parameter, so LoginPageDemo.Prepare puts
                            // it in its email box.
                            control.NextPage(PageName.LoginPage, login);
                        }
                        else
                        {
                            // Every code other than UserAlreadyExists, None included, leads to the
                            // license request; its return value is discarded and the service's
                            // ErrorCode decides the next page.
                            await Task.Run(() => { return authorizationService.GetLicense(); });

                            if (authorizationService.ErrorCode != ErrCode.None)
                            {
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
                else
                {
                    // An invalid email shows the message and unblocks the form; tries is not reset
                    // here.
                    ChangeState(true, "Вы указали некорректный e-mail! \n Пожалуйста, проверьте правильность ввода и повторите попытку.");
                    Block(false);
                }
            }
        }

        private void AccountLink_Click(object sender, RoutedEventArgs e)
        {
            control.NextPage(PageName.LoginPage);
        }

        // Устанавливает ошибку при возникновении
        private void ChangeState(bool isErrorState, string message = null)
        {
            this.isErrorState = isErrorState;

            if (!isErrorState)
            {
                errorIcon.Visibility = Visibility.Hidden;
                errorMessage.Visibility = Visibility.Hidden;

                // The error layout moves the button and the link 39 units down, for example from
                // 217 to 256, to make room for the message.
                nextButton.Margin = new Thickness(180, 217, 180, 0);
                linkLabel.Margin = new Thickness(185, 272, 185, 0);
            }
            else
            {
                errorIcon.Visibility = Visibility.Visible;
                errorMessage.Visibility = Visibility.Visible;
                nextButton.Margin = new Thickness(180, 256, 180, 0);
                linkLabel.Margin = new Thickness(185, 311, 185, 0);
                // A given message is logged and shown; without one, a generic retry text is shown.
                if (message != null)
                {
                    Logger.Write("Regformerr: " + message);
                    errorMessage.Text = message;
                }
                else
                {
                    Logger.Write("Unknown error in loading registration functions");
                    errorMessage.Text = "Не удалось зарегистрироваться. Попробуйте еще раз.";
                }

            }
        }

        //делает кнопки не активными
        private void Block(bool isBlocked)
        {
            // Disables the button, the link and the email box, and swaps the button caption for
            // the loading indicator.
            nextButton.IsEnabled = !isBlocked;
            linkLabel.IsEnabled = !isBlocked;
            emailTextBox.IsEnabled = !isBlocked;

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
        /// Resets the attempt counter, unblocks the form, hides any error and clears the email box
        /// each time the page is shown.
        /// </summary>
        public void Prepare(object param = null)
        {
            tries = 0;
            Block(false);

            if (isErrorState)
                ChangeState(false);
            emailTextBox.Text = string.Empty;
        }

        public void Pause()
        {
        }

        public void Continue()
        {
        }

        /// <summary>
        /// Editing the email starts a fresh set of three attempts and hides the error.
        /// </summary>
        private void EmailTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            tries = 0;
            if (isErrorState)
            {
                ChangeState(false);
            }
        }
    }
}
