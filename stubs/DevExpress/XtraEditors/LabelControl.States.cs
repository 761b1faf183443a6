// Stand-in for DevExpress.XtraEditors.LabelControl (continued): the label drawn by state (normal,
// hovered, pressed, disabled), each with its back colour and image, the image placed against the
// text; its SuperTip shown by the default tool tip controller.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public partial class LabelControl : IToolTipControlClient
    {
        private bool _hovered;
        private bool _pressed;
        private SuperToolTip _superTip;
        private LabelControlImageOptions _imageOptions;
        private ImageAlignToText _imageAlignToText;
        private int _indentBetweenImageAndText = -1;

        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();

        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();

        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();

        public LabelControlImageOptions ImageOptions => _imageOptions ?? (_imageOptions = new LabelControlImageOptions(this));

        public ImageAlignToText ImageAlignToText
        {
            get { return _imageAlignToText; }
            set
            {
                _imageAlignToText = value;
                Invalidate();
            }
        }

        public int IndentBetweenImageAndText
        {
            get { return _indentBetweenImageAndText; }
            set
            {
                _indentBetweenImageAndText = value;
                Invalidate();
            }
        }

        public SuperToolTip SuperTip
        {
            get { return _superTip; }
            set
            {
                _superTip = value;
                ToolTipController.DefaultController.AddClientControl(this);
            }
        }

        public ToolTipAnchor ToolTipAnchor { get; set; }

        bool IToolTipControlClient.ShowToolTips => !string.IsNullOrEmpty(_superTip?.Text);

        ToolTipControlInfo IToolTipControlClient.GetObjectInfo(Point point) => new ToolTipControlInfo(this, _superTip?.Text);

        public LabelControlViewInfo GetViewInfo()
        {
            Image image = GetStateImage(out bool owned);
            LabelControlViewInfo info = new LabelControlViewInfo { ImageBounds = image == null ? Rectangle.Empty : GetImageBounds(image.Size, out _) };
            if (owned)
                image?.Dispose();
            return info;
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            _hovered = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            _hovered = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pressed = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            AppearanceObject state = !Enabled ? AppearanceDisabled : _pressed ? AppearancePressed : _hovered ? AppearanceHovered : Appearance;
            Color back = state.BackColor != Color.Empty ? state.BackColor : Appearance.BackColor;
            if (back.A > 0)
                using (SolidBrush brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            Rectangle textBounds = ContentBounds;
            Image image = GetStateImage(out bool owned);
            if (image != null)
            {
                e.Graphics.DrawImage(image, GetImageBounds(image.Size, out textBounds));
                if (owned)
                    image.Dispose();
            }
            TextFormatFlags flags = Appearance.TextOptions.GetFlags();
            if (AutoEllipsis)
                flags |= TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }

        private void ApplyAppearance()
        {
            if (Appearance.ForeColor != Color.Empty)
                ForeColor = Appearance.ForeColor;
            if (Appearance.Font != null)
                Font = Appearance.Font;
            Invalidate();
        }

        private Rectangle ContentBounds => new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);

        private Image GetStateImage(out bool owned)
        {
            if (!Enabled)
                return ImageOptions.GetImage(ImageOptions.DisabledImage, ImageOptions.DisabledImageIndex, out owned);
            if (_pressed)
                return ImageOptions.GetImage(ImageOptions.PressedImage, ImageOptions.PressedImageIndex, out owned);
            if (_hovered)
                return ImageOptions.GetImage(ImageOptions.HoveredImage, ImageOptions.HoveredImageIndex, out owned);
            return ImageOptions.GetImage(null, -1, out owned);
        }

        /// <summary>
        /// The image's place: by ImageOptions.Alignment when it is not aligned to the text, else
        /// on the named side of the text, which keeps the rest of the label.
        /// </summary>
        private Rectangle GetImageBounds(Size size, out Rectangle textBounds)
        {
            Rectangle content = ContentBounds;
            textBounds = content;
            string align = _imageAlignToText.ToString();
            if (_imageAlignToText == ImageAlignToText.None)
            {
                string place = ImageOptions.Alignment.ToString();
                return new Rectangle(Along(content.X, content.Width, size.Width, place.EndsWith("Left") ? -1 : place.EndsWith("Right") ? 1 : 0),
                    Along(content.Y, content.Height, size.Height, place.StartsWith("Top") ? -1 : place.StartsWith("Bottom") ? 1 : 0), size.Width, size.Height);
            }
            int indent = _indentBetweenImageAndText < 0 ? 3 : _indentBetweenImageAndText;
            int cross = align.EndsWith("Top") || align.EndsWith("Left") ? -1 : align.EndsWith("Bottom") || align.EndsWith("Right") ? 1 : 0;
            if (align.StartsWith("Left") || align.StartsWith("Right"))
            {
                bool left = align.StartsWith("Left");
                Rectangle bounds = new Rectangle(left ? content.X : content.Right - size.Width, Along(content.Y, content.Height, size.Height, cross), size.Width, size.Height);
                textBounds = left ? Rectangle.FromLTRB(bounds.Right + indent, content.Top, content.Right, content.Bottom) : Rectangle.FromLTRB(content.Left, content.Top, bounds.Left - indent, content.Bottom);
                return bounds;
            }
            bool top = align.StartsWith("Top");
            Rectangle image = new Rectangle(Along(content.X, content.Width, size.Width, cross), top ? content.Y : content.Bottom - size.Height, size.Width, size.Height);
            textBounds = top ? Rectangle.FromLTRB(content.Left, image.Bottom + indent, content.Right, content.Bottom) : Rectangle.FromLTRB(content.Left, content.Top, content.Right, image.Top - indent);
            return image;
        }

        private static int Along(int start, int length, int size, int side) => side < 0 ? start : side > 0 ? start + length - size : start + (length - size) / 2;
    }
}
