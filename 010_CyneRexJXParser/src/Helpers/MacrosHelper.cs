/*
 * Resolves dotted path expressions such as `.a.b[0]["k"]` against JSON and XML dynamic wrappers,
 * returning either the object reached or its string form, and flattens wrappers into
 * path-to-string dictionaries. ExecuteJson and ExecuteXml read and fill each wrapper's
 * KeysValuesCache, combining the path walkers with the wrapper's flattened list from
 * GetAllMembersList. Every path step goes through GetMember or GetIndex, which accept only
 * IJXDynamicMemebers and turn any failure into ArgumentException. GetAllValue recurses through
 * nested wrappers, but returns nothing while the shared static GetAllValueEmpty and its optimize
 * argument are both true.
 */
using Global.CyneRex.Macros;
using Global.CyneRex.Macros.JsonConvertor;
using Global.CyneRex.Macros.XmlParsing;
using System;
using System.Collections.Generic;

namespace CyneRex.JXParser.Helpers
{
    public static class MacrosHelper
    {
        /// <summary>
        /// Process-wide switch read by GetAllValue; it starts true, so GetAllValue called with the
        /// default optimize=true returns an empty dictionary until some caller sets this to false.
        /// </summary>
        public static bool GetAllValueEmpty = true;

        /// <summary>
        /// Returns the string form of the value at the path, or empty text for a null wrapper. It
        /// walks the path first and falls back to the flattened member list only if the walk
        /// throws.
        /// </summary>
        public static string ExecuteJson(JsonDynamic json, string stringParam)
        {
            if (json == null)
            {
                return string.Empty;
            }

            // The cache is keyed on the exact path text, so ".a" and "a" are cached as separate
            // entries even though they resolve the same way.
            if (json.KeysValuesCache.ContainsKey(stringParam))
            {
                return json.KeysValuesCache[stringParam];
            }

            try
            {
                // A null result also throws here, because calling ToString on a null dynamic fails
                // at runtime binding; that sends the lookup into the fallback below.
                dynamic obj = ((dynamic)ExecuteJsonToObject(json, stringParam)).ToString();
                json.KeysValuesCache.Add(stringParam, obj);
                return (string)obj;
            }
            catch
            {
                string key = stringParam;
                // The flattened list is looked up without the leading dot, while the cache entry
                // keeps the original path text.
                if (stringParam.StartsWith("."))
                {
                    key = stringParam.Substring(1);
                }

                Dictionary<string, string> allMembersList = json.GetAllMembersList();
                if (allMembersList.ContainsKey(key))
                {
                    string text = allMembersList[key];
                    json.KeysValuesCache.Add(stringParam, text);
                    return text;
                }

                // Rethrows the walker's original exception when the flattened list has no such key
                // either, so nothing is cached.
                throw;
            }
        }

        /// <summary>
        /// Walks the path step by step. For ".items[2][\"name\"]", the leading dot is dropped, the
        /// single segment splits on '[' into "items", "2]" and "\"name\"]", then
        /// GetMember("items"), GetIndex(2) and GetIndex("name") run in turn. Every dot splits,
        /// including dots inside quoted keys.
        /// </summary>
        public static object ExecuteJsonToObject(JsonDynamic json, string stringParam)
        {
            if (json == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(stringParam))
            {
                // An empty path yields the wrapper itself, not a string.
                return json;
            }

            dynamic obj = json;
            if (stringParam.StartsWith("."))
            {
                stringParam = stringParam.Remove(0, 1);
            }

            string[] array = stringParam.Split('.');
            foreach (string text in array)
            {
                // A segment that starts with a bracket, such as "[0]", gives an empty first part,
                // so only indexing is applied to the current object.
                string[] array2 = text.Split('[');
                if (!string.IsNullOrEmpty(array2[0]))
                {
                    obj = GetMember(obj, array2[0]);
                }

                try
                {
                    for (int j = 1; j < array2.Length; j++)
                    {
                        // Drops the trailing ']' in place; quoted parts then lose their
                        // surrounding quotes and are used as string keys, and any other part must
                        // parse as an int.
                        array2[j] = array2[j].Substring(0, array2[j].Length - 1);
                        if (array2[j].StartsWith("\""))
                        {
                            obj = GetIndex(obj, array2[j].Substring(1, array2[j].Length - 2));
                        }
                        else
                        {
                            obj = GetIndex(obj, int.Parse(array2[j]));
                        }
                    }
                }
                catch
                {
                    // When indexing fails, for example "a[x]" where int.Parse("x") throws, the
                    // first bracket is retried as a literal member named "[x]". array2[1] has
                    // already been trimmed, so wrapping it in brackets rebuilds the original text.
                    // Any remaining brackets are then applied as indexes.
                    obj = GetMember(obj, "[" + array2[1] + "]");
                    for (int k = 2; k < array2.Length; k++)
                    {
                        array2[k] = array2[k].Substring(0, array2[k].Length - 1);
                        if (array2[k].StartsWith("\""))
                        {
                            obj = GetIndex(obj, array2[k].Substring(1, array2[k].Length - 2));
                        }
                        else
                        {
                            obj = GetIndex(obj, int.Parse(array2[k]));
                        }
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Unlike ExecuteJson, the flattened member list is tried before the path walk. Only a
        /// successful result is cached.
        /// </summary>
        public static string ExecuteXml(XmlDynamic xml, string stringParam)
        {
            if (xml == null)
            {
                return string.Empty;
            }

            if (xml.KeysValuesCache.ContainsKey(stringParam))
            {
                return xml.KeysValuesCache[stringParam];
            }

            string text = null;
            try
            {
                Dictionary<string, string> allMembersList = xml.GetAllMembersList();
                // The lookup key is the path minus its first character, the leading dot in ".a.b".
                // For an empty path Substring throws, and the empty catch sends it on to the
                // walker.
                if (allMembersList.ContainsKey(stringParam.Substring(1)))
                {
                    text = allMembersList[stringParam.Substring(1)];
                }
            }
            catch
            {
            }

            if (text == null)
            {
                // This call is outside any try, so walker errors reach the caller and nothing is
                // cached.
                text = ((dynamic)ExecuteXmlToObject(xml, stringParam)).ToString();
            }

            xml.KeysValuesCache.Add(stringParam, text);
            return text;
        }

        /// <summary>
        /// Same walk as the JSON one, but without the literal-member fallback. A wrapper with Count
        /// 1 that is not a child of the first node is unwrapped to its Value, both for the root and
        /// for the final result.
        /// </summary>
        public static object ExecuteXmlToObject(XmlDynamic xml, string stringParam)
        {
            if (xml == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(stringParam))
            {
                dynamic root = xml;
                if (root.Count == 1 && !root.IsChildOfFirstNode())
                {
                    return root.Value;
                }

                return xml;
            }

            dynamic obj = xml;
            if (stringParam.StartsWith("."))
            {
                stringParam = stringParam.Remove(0, 1);
            }

            string[] array2 = stringParam.Split('.');
            foreach (string text in array2)
            {
                string[] array3 = text.Split('[');
                if (!string.IsNullOrEmpty(array3[0]))
                {
                    obj = GetMember(obj, array3[0]);
                }

                for (int j = 1; j < array3.Length; j++)
                {
                    array3[j] = array3[j].Substring(0, array3[j].Length - 1);
                    if (array3[j].StartsWith("\""))
                    {
                        obj = GetIndex(obj, array3[j].Substring(1, array3[j].Length - 2));
                    }
                    else
                    {
                        // A non-numeric unquoted index makes int.Parse throw FormatException here,
                        // before GetIndex is called, so it is not wrapped as ArgumentException.
                        obj = GetIndex(obj, int.Parse(array3[j]));
                    }
                }
            }

            // The type check comes first, so Count and IsChildOfFirstNode are only asked of XML
            // wrappers, not of plain values returned by GetMember.
            if (obj is XmlDynamic && obj.Count == 1 && !obj.IsChildOfFirstNode())
            {
                return obj.Value;
            }

            return obj;
        }

        /// <summary>
        /// Same walk as ExecuteXmlToObject but with no unwrapping to Value, so callers get the
        /// wrapper itself even for an empty path.
        /// </summary>
        public static object ExecuteXmlToObject2(XmlDynamic xml, string stringParam)
        {
            if (xml == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(stringParam))
            {
                return xml;
            }

            dynamic obj = xml;
            if (stringParam.StartsWith("."))
            {
                stringParam = stringParam.Remove(0, 1);
            }

            string[] array = stringParam.Split('.');
            foreach (string text in array)
            {
                string[] array2 = text.Split('[');
                if (!string.IsNullOrEmpty(array2[0]))
                {
                    obj = GetMember(obj, array2[0]);
                }

                for (int j = 1; j < array2.Length; j++)
                {
                    array2[j] = array2[j].Substring(0, array2[j].Length - 1);
                    if (array2[j].StartsWith("\""))
                    {
                        obj = GetIndex(obj, array2[j].Substring(1, array2[j].Length - 2));
                    }
                    else
                    {
                        obj = GetIndex(obj, int.Parse(array2[j]));
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Any non-wrapper input or lookup failure becomes an ArgumentException naming the member,
        /// with the original kept as InnerException. The catch blocks in ExecuteJson and
        /// GetAllValue rely on this.
        /// </summary>
        private static object GetMember(object obj, string name)
        {
            if (!(obj is IJXDynamicMemebers iJXDynamicMemebers))
            {
                throw new ArgumentException($"No such name: {name}", "name");
            }

            try
            {
                return iJXDynamicMemebers.GetMember(name);
            }
            catch (Exception innerException)
            {
                throw new ArgumentException($"No such name: {name}", "name", innerException);
            }
        }

        /// <summary>
        /// The index is either an int from a numeric bracket or a string from a quoted one.
        /// </summary>
        private static object GetIndex(object obj, object index)
        {
            if (!(obj is IJXDynamicMemebers iJXDynamicMemebers))
            {
                throw new ArgumentException($"No such index: {index}", "index");
            }

            try
            {
                return iJXDynamicMemebers.GetIndex(index);
            }
            catch (Exception innerException)
            {
                throw new ArgumentException($"No such index: {index}", "index", innerException);
            }
        }

        /// <summary>
        /// Write counterpart of GetMember, with the same checks and exception wrapping.
        /// </summary>
        public static void SetMember(object obj, string name, object value)
        {
            if (!(obj is IJXDynamicMemebers iJXDynamicMemebers))
            {
                throw new ArgumentException($"No such name: {name}", "name");
            }

            try
            {
                iJXDynamicMemebers.SetMember(name, value);
            }
            catch (Exception innerException)
            {
                throw new ArgumentException($"No such name: {name}", "name", innerException);
            }
        }

        /// <summary>
        /// Write counterpart of GetIndex, with the same checks and exception wrapping.
        /// </summary>
        public static void SetIndex(object obj, object index, object value)
        {
            if (!(obj is IJXDynamicMemebers iJXDynamicMemebers))
            {
                throw new ArgumentException($"No such index: {index}", "index");
            }

            try
            {
                iJXDynamicMemebers.SetIndex(index, value);
            }
            catch (Exception innerException)
            {
                throw new ArgumentException($"No such index: {index}", "index", innerException);
            }
        }

        /// <summary>
        /// Flattens a wrapper into path-to-string pairs. If member "a" holds a wrapper whose own
        /// result is {"b":"1","[0]":"5"}, the keys become "a.b" and "a[0]".
        /// </summary>
        public static Dictionary<string, string> GetAllValue(object obj, bool optimize = true)
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dynamic value = obj;
            // Non-short-circuit '&' on two bools gives the same result as '&&' here.
            if (value == null || (GetAllValueEmpty & optimize))
            {
                return dictionary;
            }

            List<string> list = value.GetMembersList();
            if (list.Count == 0)
            {
                // A wrapper with no members is a leaf stored under the empty key: JSON uses
                // ToString and XML uses Value. The loop below then does nothing.
                dictionary.Add("", obj is JsonDynamic ? value.ToString() : value.Value);
            }

            // Stays true only if every member is a bracketed index, meaning the node is purely
            // indexed.
            bool flag = true;
            foreach (string item in list)
            {
                dynamic obj2;
                if (item.StartsWith("["))
                {
                    try
                    {
                        string text = item.Substring(1, item.Length - 2);
                        if (text.StartsWith("\""))
                        {
                            obj2 = GetIndex(value, text.Substring(1, text.Length - 2));
                        }
                        else
                        {
                            obj2 = GetIndex(value, int.Parse(text));
                        }
                    }
                    catch (Exception)
                    {
                        // A bracketed name that is not a valid quoted or numeric index is read as
                        // a literal member name instead.
                        obj2 = GetMember(value, item);
                    }
                }
                else
                {
                    flag = false;
                    obj2 = GetMember(value, item);
                }

                if (!(obj2 is JsonDynamic) && !(obj2 is XmlDynamic))
                {
                    // Non-wrapper values are stored as text, and null is stored as the word
                    // "null".
                    dictionary.Add(item, obj2 == null ? "null" : obj2.ToString());
                }
                else
                {
                    foreach (dynamic item2 in GetAllValue(obj2, optimize))
                    {
                        // Bracketed child keys attach directly, and an empty child key, meaning
                        // the child's own leaf value, makes the parent path the key by itself.
                        string separator = (item2.Key.StartsWith("[") || string.IsNullOrEmpty(item2.Key)) ? "" : ".";
                        dictionary.Add(string.Format("{0}{1}{2}", item, separator, item2.Key), item2.Value);
                    }
                }
            }

            // For XML nodes whose members are all indexes, the node's own Value is also kept under
            // the empty key. A Value that is null or fails to read is skipped.
            if (flag && list.Count != 0 && obj is XmlDynamic)
            {
                try
                {
                    if (value.Value != null)
                    {
                        dictionary.Add("", value.Value);
                    }
                }
                catch
                {
                }
            }

            return dictionary;
        }
    }
}
