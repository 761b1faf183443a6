// Stand-in for DevExpress.Utils.ImageCollectionStreamer, the stored images of an ImageCollection:
// here a picture strip of square images side by side, as read from a resource stream.
using System.Drawing;
using System.IO;

namespace DevExpress.Utils
{
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(Stream stream)
        {
            Strip = new Bitmap(stream);
        }

        internal Bitmap Strip { get; }
    }
}
