// Stand-in for DevExpress.XtraBars.BarItemImageOptions: a bar item's image, as a picture, an SVG
// picture or an index into its BarManager's images (an ImageCollection or an SvgImageCollection).
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraBars
{
    public class BarItemImageOptions
    {
        public Image Image { get; set; }

        public int ImageIndex { get; set; } = -1;

        public SvgImage SvgImage { get; set; }

        internal Image GetImage(BarManager manager)
        {
            if (SvgImage != null)
                return SvgImage.ToBitmap(new Size(16, 16));
            if (Image != null)
                return Image;
            if (manager?.Images is SvgImageCollection svgImages)
                return ImageIndex >= 0 && ImageIndex < svgImages.Count ? svgImages[ImageIndex].ToBitmap(new Size(16, 16)) : null;
            ImageCollection images = manager?.Images as ImageCollection;
            return images != null && ImageIndex >= 0 && ImageIndex < images.Images.Count ? images.Images[ImageIndex] : null;
        }
    }
}
