// Stand-in for DevExpress.Utils.ImageCollectionImagesConverter: the property grid's converter of
// an image collection property.
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class ImageCollectionImagesConverter : ReferenceConverter
    {
        public ImageCollectionImagesConverter() : base(typeof(ImageCollection))
        {
        }
    }
}
