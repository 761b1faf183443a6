// Stand-in for DevExpress.Utils.DXDisplayNameAttribute: a property's display name, looked up by
// key in a resource of the given type's assembly; here the key itself.
using System;
using System.ComponentModel;

namespace DevExpress.Utils
{
    public class DXDisplayNameAttribute : DisplayNameAttribute
    {
        public DXDisplayNameAttribute(Type resourceFinder, string resourceFile, string resourceName) : base(resourceName)
        {
        }
    }
}
