// Stand-in for DevExpress.Utils.IToolTipControlClient: a control that tells a ToolTipController
// what tip to show at a point.
using System.Drawing;

namespace DevExpress.Utils
{
    public interface IToolTipControlClient
    {
        bool ShowToolTips { get; }

        ToolTipControlInfo GetObjectInfo(Point point);
    }
}
