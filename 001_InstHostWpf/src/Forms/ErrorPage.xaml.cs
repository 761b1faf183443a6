using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Shows the error a page reported: repeat returns to that page, the additional button runs its
    /// action, exit ends the installer.
    /// </summary>
    public partial class ErrorPage : Page, IPage
    {
        private PageControl control;
        private PageName sender;
        private RoutedEventHandler additionalAction;

        public ErrorPage(PageControl control)
        {
            InitializeComponent();
            this.control = control;
        }

        /// <summary>
        /// Called from the page switching queue, so the controls are set through the dispatcher.
        /// </summary>
        public void SetError(ErrorPageInfo info, PageName sender)
        {
            this.sender = sender;
            additionalAction = info.AdditionalButtonAction;
            Dispatcher.Invoke(() =>
            {
                title.Text = info.Title;
                if (info.IsManyMessages && info.Messages != null)
                {
                    foreach (MessageStruct message in info.Messages)
                    {
                        TextBlock text = new TextBlock() { Text = message.Message, TextWrapping = TextWrapping.Wrap };
                        if (!string.IsNullOrEmpty(message.ExternalLink))
                        {
                            Hyperlink link = new Hyperlink(new Run(message.ExternalLink));
                            link.Click += (o, args) => Process.Start(message.ExternalLink);
                            text.Inlines.Add(" ");
                            text.Inlines.Add(link);
                        }
                        messages.Children.Add(text);
                    }
                }
                else
                {
                    messages.Children.Add(new TextBlock() { Text = info.Message, TextWrapping = TextWrapping.Wrap });
                }
                repeatButton.Visibility = info.IsRepeatable ? Visibility.Visible : Visibility.Collapsed;
                additionalButton.Content = info.AdditionalButtonName;
                additionalButton.Visibility = string.IsNullOrEmpty(info.AdditionalButtonName) ? Visibility.Collapsed : Visibility.Visible;
            });
        }

        public void ResetState()
        {
            additionalAction = null;
            Dispatcher.Invoke(() =>
            {
                title.Text = string.Empty;
                messages.Children.Clear();
            });
        }

        public bool IsWorkNeeded()
        {
            return false;
        }

        public void DoWork()
        {
        }

        public void Prepare(object param = null)
        {
        }

        public void Pause()
        {
        }

        public void Continue()
        {
        }

        private void AdditionalButton_Click(object sender, RoutedEventArgs e)
        {
            additionalAction?.Invoke(sender, e);
        }

        private void RepeatButton_Click(object sender, RoutedEventArgs e)
        {
            control.NextPage(this.sender);
        }

        private void ExitButton_Click(object sender, RoutedEventArgs e)
        {
            control.ExitWithError();
        }
    }
}
