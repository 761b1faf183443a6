// Stand-in for DevExpress.Utils.ImageCollection, a component holding images by index and key: a
// WinForms ImageList, filled from its ImageStream.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList _list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        private ImageCollectionStreamer _imageStream;

        public ImageCollection()
        {
            Images = new Images(_list);
        }

        public ImageCollection(IContainer container) : this()
        {
            container.Add(this);
        }

        public ImageCollectionStreamer ImageStream
        {
            get { return _imageStream; }
            set
            {
                _imageStream = value;
                _list.Images.Clear();
                _list.ImageSize = new Size(value.Strip.Height, value.Strip.Height);
                _list.Images.AddStrip(value.Strip);
            }
        }

        public Images Images { get; }

        public Size ImageSize
        {
            get { return _list.ImageSize; }
            set { _list.ImageSize = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _list.Dispose();
            base.Dispose(disposing);
        }
    }
}
