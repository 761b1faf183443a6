/*
 * Confirmation dialog for leaving the installer: it fills its texts from resources, and its click
 * handler sets DialogResult to true so that ShowDialog returns true.
 */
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
            Question.Text = InstallerNew.Resources.Resources.QuestionExitConfirm;
            YesButton.Content = InstallerNew.Resources.Resources.Yes;
            NoButton.Content = InstallerNew.Resources.Resources.No;
            Title = InstallerNew.Resources.Resources.ExitConfirm;
        }

        /// <summary>
        /// Passing true swaps the question for the uninstall wording; a call with no arguments
        /// binds to the parameterless constructor instead of this one.
        /// </summary>
        public ExitConfirm(bool isUninstallMod = false): this()
        {
            if (isUninstallMod == true)
            {
                Question.Text = InstallerNew.Resources.Resources.QuestionUninstallConfirm;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
