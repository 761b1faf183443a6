// Stand-in for DevExpress.Utils.AppearanceObject: the look settings of a control, reporting each
// change to the control that owns it.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private Color _foreColor = Color.Empty;

        public event EventHandler Changed;

        public Color BackColor { get; set; }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
