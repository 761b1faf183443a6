using System.Windows.Controls;

namespace InstHostWpf.Containers
{
    /// <summary>
    /// A licence row of the licence page; the label is filled by ListItemsContainer.
    /// </summary>
    public partial class LicenseGrid : UserControl
    {
        public LicenseGrid()
        {
            InitializeComponent();
        }
    }
}
