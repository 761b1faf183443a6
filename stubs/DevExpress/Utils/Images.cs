// Stand-in for DevExpress.Utils.Images, the images of an ImageCollection: a WinForms image list's
// images, whose Add gives the new image's index.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class Images
    {
        private readonly ImageList _list;

        internal Images(ImageList list)
        {
            _list = list;
        }

        public int Count => _list.Images.Count;

        public Image this[int index] => _list.Images[index];

        public int Add(Image image)
        {
            _list.Images.Add(image);
            return _list.Images.Count - 1;
        }

        public void RemoveAt(int index) => _list.Images.RemoveAt(index);

        public void SetKeyName(int index, string name) => _list.Images.SetKeyName(index, name);
    }
}
