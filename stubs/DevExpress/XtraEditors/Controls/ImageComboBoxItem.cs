// Stand-in for DevExpress.XtraEditors.Controls.ImageComboBoxItem: a value shown with a
// description and the image of that index.
namespace DevExpress.XtraEditors.Controls
{
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; }

        public object Value { get; }

        public int ImageIndex { get; }
    }
}
