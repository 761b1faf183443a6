// Stand-in for DevExpress.XtraEditors.LabelControlImageOptions: a label's image for each state,
// as a picture, an index into its image collection or an SVG picture; each change repaints it.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors
{
    public class LabelControlImageOptions
    {
        private readonly LabelControl _owner;
        private ContentAlignment _alignment = ContentAlignment.MiddleLeft;
        private Image _image, _disabledImage, _hoveredImage, _pressedImage;
        private object _images;
        private int _imageIndex = -1, _disabledImageIndex = -1, _hoveredImageIndex = -1, _pressedImageIndex = -1;
        private SvgImage _svgImage;
        private Size _svgImageSize;

        internal LabelControlImageOptions(LabelControl owner)
        {
            _owner = owner;
        }

        public ContentAlignment Alignment { get { return _alignment; } set { _alignment = value; Changed(); } }

        public Image Image { get { return _image; } set { _image = value; Changed(); } }

        public Image DisabledImage { get { return _disabledImage; } set { _disabledImage = value; Changed(); } }

        public Image HoveredImage { get { return _hoveredImage; } set { _hoveredImage = value; Changed(); } }

        public Image PressedImage { get { return _pressedImage; } set { _pressedImage = value; Changed(); } }

        public object Images { get { return _images; } set { _images = value; Changed(); } }

        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; Changed(); } }

        public int DisabledImageIndex { get { return _disabledImageIndex; } set { _disabledImageIndex = value; Changed(); } }

        public int HoveredImageIndex { get { return _hoveredImageIndex; } set { _hoveredImageIndex = value; Changed(); } }

        public int PressedImageIndex { get { return _pressedImageIndex; } set { _pressedImageIndex = value; Changed(); } }

        public SvgImage SvgImage { get { return _svgImage; } set { _svgImage = value; Changed(); } }

        public Size SvgImageSize { get { return _svgImageSize; } set { _svgImageSize = value; Changed(); } }

        private void Changed()
        {
            _owner.Invalidate();
        }

        /// <summary>
        /// The picture of a state: its SVG picture, else the state's picture or index, else the
        /// normal ones. owned tells that the caller must dispose it.
        /// </summary>
        internal Image GetImage(Image stateImage, int stateIndex, out bool owned)
        {
            owned = true;
            if (_svgImage != null)
                return _svgImage.ToBitmap(_svgImageSize);
            owned = false;
            if ((stateImage ?? _image) != null)
                return stateImage ?? _image;
            int index = stateIndex >= 0 ? stateIndex : _imageIndex;
            owned = true;
            ImageCollection images = _images as ImageCollection;
            return images != null && index >= 0 && index < images.Images.Count ? images.Images[index] : null;
        }
    }
}
