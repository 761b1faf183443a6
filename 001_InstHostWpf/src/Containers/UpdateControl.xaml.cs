/*
 * A WPF user control whose constructor loads its XAML layout and then sets the fixed caption text
 * of its update label.
 */
using System.Windows.Controls;

namespace InstHostWpf.Containers
{
    /// <summary>
    /// Interaction logic for UpdateControl.xaml
    /// </summary>
    public partial class UpdateControl : UserControl
    {
        public UpdateControl()
        {
            InitializeComponent();
            UpdateLabel.Content = @"Обновление каталога: ";
        }
    }
}
