// Stand-in for ActiproSoftware.Text.Utility.PropertyDictionary: objects kept by key, such as the
// taggers made once for a document.
using System;
using System.Collections.Generic;

namespace ActiproSoftware.Text.Utility
{
    public class PropertyDictionary : Dictionary<object, object>
    {
        public T GetOrCreateSingleton<T>(object key, Func<T> creator)
        {
            if (!TryGetValue(key, out object value))
                this[key] = value = creator();
            return (T)value;
        }
    }
}
