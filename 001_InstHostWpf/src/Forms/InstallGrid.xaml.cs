/*
 * User control whose only logic is filling its label with the localized install-or-update text
 * after InitializeComponent.
 */
using System.Windows.Controls;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Interaction logic for InstallGrid.xaml
    /// </summary>
    public partial class InstallGrid : UserControl
    {
        public InstallGrid()
        {
            InitializeComponent();
            InstallLabel.Content = InstallerNew.Resources.Resources.InstallOrUpdate;
        }
    }
}
