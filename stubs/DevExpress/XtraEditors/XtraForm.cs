// Stand-in for DevExpress.XtraEditors.XtraForm, the skinned form: a plain WinForms Form, without
// caption and border when its border painter draws no caption.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins.XtraForm;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm()
        {
            if (!CreateFormBorderPainter().DrawsCaption)
                FormBorderStyle = FormBorderStyle.None;
        }

        public FormBorderEffect FormBorderEffect { get; set; }

        protected virtual FormPainter CreateFormBorderPainter()
        {
            return new FormPainter(this, UserLookAndFeel.Default.ActiveLookAndFeel);
        }
    }
}
