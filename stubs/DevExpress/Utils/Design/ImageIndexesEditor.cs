// Stand-in for DevExpress.Utils.Design.ImageIndexesEditor: the designer's picker of an image
// index; here the plain value editor.
using System.Drawing.Design;

namespace DevExpress.Utils.Design
{
    public class ImageIndexesEditor : UITypeEditor
    {
    }
}
