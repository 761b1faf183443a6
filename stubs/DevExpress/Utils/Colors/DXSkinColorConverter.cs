// Stand-in for DevExpress.Utils.Colors.DXSkinColorConverter: the property grid's converter of a
// colour that may name a skin colour; here of plain colours.
using System.Drawing;

namespace DevExpress.Utils.Colors
{
    public class DXSkinColorConverter : ColorConverter
    {
    }
}
