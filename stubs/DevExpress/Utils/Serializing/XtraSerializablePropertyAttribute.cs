// Stand-in for DevExpress.Utils.Serializing.XtraSerializablePropertyAttribute: marks a property
// that DevExpress layout serialization saves.
using System;

namespace DevExpress.Utils.Serializing
{
    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute
    {
    }
}
