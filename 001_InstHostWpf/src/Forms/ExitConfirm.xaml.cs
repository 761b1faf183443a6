using System.Windows;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Window for confirmation of exit
    /// </summary>
    public partial class ExitConfirm
    {
        public ExitConfirm()
        {
            InitializeComponent();
            Question.Text = Resources.QuestionExitConfirm;
            YesButton.Content = Resources.Yes;
            NoButton.Content = Resources.No;
            Title = Resources.ExitConfirm;
        }

        /// <summary>
        /// Calling this with false gives the same text as the parameterless constructor; true swaps
        /// only the question text to the uninstall prompt.
        /// </summary>
        public ExitConfirm(bool isUninstallMod = false): this()
        {
            if (isUninstallMod == true)
            {
                Question.Text = Resources.QuestionUninstallConfirm;
            }
        }

        /// <summary>
        /// Only the Yes button sets a result; No is the cancel button, so closing through it or
        /// Escape leaves DialogResult false.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
