/*
 * Converts JSON text into an array of dictionaries and reads nested values from them by a path of
 * keys. BaiduTranslate reads error and result fields from element 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace CyneRex.TranslateBaidu
{
    public static class JsonHelper
    {
        /// <summary>
        /// Returns null for null input or invalid JSON. A top-level array keeps only its object
        /// elements. A single object is wrapped in an array of length one, and a top-level scalar
        /// fails that assignment, so the result is also null.
        /// </summary>
        public static Dictionary<string, object>[] ParseJson(string input)
        {
            Dictionary<string, object>[] parsed = null;
            if (input == null)
            {
                return null;
            }
            try
            {
                var ser = new JavaScriptSerializer();
                var des = ser.Deserialize<dynamic>(input);
                if (des is System.Collections.IList)
                {
                    // The text is deserialized a second time; the result is the same list that was
                    // already tested.
                    var o = ser.Deserialize<dynamic>(input) as System.Collections.IList;
                    if (o != null)
                    {
                        parsed = o.OfType<Dictionary<string, object>>().ToArray();
                    }
                }
                else
                {
                    parsed = new Dictionary<string, object>[1];
                    parsed[0] = des;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return parsed;
        }

        // ugly method for getting text from parsed json dictionary
        // 0)"from":"en","to":"de","trans_result":[{"src":"fast","dst":"schnell"}]
        public static object GetParamFromDictionary(object value, params string[] param)
        {
            var dict = value as Dictionary<string, object>;
            if (dict == null)
            {
                return null;
            }
            if (param.Length > 1)
            {
                return dict.ContainsKey(param[0]) ? GetParamFromDictionary(dict[param[0]], param.Skip(1).ToArray()) : null;
            }
            return dict.ContainsKey(param[0]) ? dict[param[0]] : null;
        }
    }
}
