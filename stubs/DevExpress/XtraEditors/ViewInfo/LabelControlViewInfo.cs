// Stand-in for DevExpress.XtraEditors.ViewInfo.LabelControlViewInfo: where a label draws its
// image.
using System.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class LabelControlViewInfo
    {
        public Rectangle ImageBounds { get; internal set; }
    }
}
