// Stand-in for DevExpress.Utils.AppearanceObject: the look settings of a control, reporting each
// change to the control that owns it.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private Color _foreColor = Color.Empty;
        private Color _backColor = Color.Empty;
        private Font _font;

        public event EventHandler Changed;

        public Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        public StringFormat GetStringFormat()
        {
            StringFormat format = new StringFormat();
            format.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : StringAlignment.Center;
            if (TextOptions.WordWrap == WordWrap.NoWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }
    }
}
