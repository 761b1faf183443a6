// Stand-in for DevExpress.Skins.XtraForm.FormPainter, which draws a skinned form's border and
// caption: here it only tells the form whether a caption is drawn; without one the form has no
// system caption or border.
using System.Windows.Forms;

namespace DevExpress.Skins.XtraForm
{
    public class FormPainter
    {
        public FormPainter(Control owner, ISkinProvider provider)
        {
            Owner = owner;
            Provider = provider;
        }

        public Control Owner { get; }

        public ISkinProvider Provider { get; }

        protected virtual bool IsDrawCaption => true;

        internal bool DrawsCaption => IsDrawCaption;
    }
}
