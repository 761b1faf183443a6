// Stand-in for DevExpress.Utils.DXCategoryAttribute: the property grid category of a property.
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class DXCategoryAttribute : CategoryAttribute
    {
        public DXCategoryAttribute(string category) : base(category)
        {
        }
    }
}
