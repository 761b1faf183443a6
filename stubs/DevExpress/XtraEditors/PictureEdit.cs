// Stand-in for DevExpress.XtraEditors.PictureEdit: a WinForms PictureBox showing its picture, or
// its SVG picture at SvgImageSize, centred; EditValue is the picture (or its bytes).
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : PictureBox
    {
        private SvgImage _svgImage;
        private Size _svgImageSize;

        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();

        public object EditValue
        {
            get { return Image; }
            set { Image = value is byte[] bytes ? Image.FromStream(new MemoryStream(bytes)) : value as Image; }
        }

        public SvgImage SvgImage
        {
            get { return _svgImage; }
            set
            {
                _svgImage = value;
                Invalidate();
            }
        }

        public Size SvgImageSize
        {
            get { return _svgImageSize; }
            set
            {
                _svgImageSize = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (_svgImage == null)
            {
                base.OnPaint(pe);
                return;
            }
            using (Bitmap bitmap = _svgImage.ToBitmap(_svgImageSize))
                pe.Graphics.DrawImage(bitmap, (Width - bitmap.Width) / 2, (Height - bitmap.Height) / 2);
        }
    }
}
