// Stand-in for DevExpress.Utils.AppearanceObjectConverter: shows a settings object's properties
// in the property grid.
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class AppearanceObjectConverter : ExpandableObjectConverter
    {
    }
}
