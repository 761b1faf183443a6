// Stand-in for DevExpress.XtraEditors.XtraUserControl, the skinned user control: a plain WinForms
// UserControl whose Appearance sets its colours.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance.Changed += (sender, e) =>
            {
                if (Appearance.BackColor != Color.Empty)
                    BackColor = Appearance.BackColor;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
