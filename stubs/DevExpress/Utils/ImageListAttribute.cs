// Stand-in for DevExpress.Utils.ImageListAttribute: names the property holding the images that
// an image index property points into, for the designer.
using System;

namespace DevExpress.Utils
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ImageListAttribute : Attribute
    {
        public ImageListAttribute(string dataMember)
        {
            DataMember = dataMember;
        }

        public string DataMember { get; }
    }
}
