using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Globalization;


namespace CommonTypes
{
    public static class CustomExtensions
    {
        /// <summary>
        /// Функция для выполнения макросов пользователя в строке символов
        /// </summary>
        /// <param name="uri">Строка символов</param>
        public static Uri ExecuteMacroses(this Uri uri)
        {
            try
            {
                string str = uri.OriginalString;

                //Парсинг регулярным выражением
                Regex rx = new Regex("(?<=\\{-).*?(?=-})");
                MatchCollection matches = rx.Matches(str);
                // Replacing from the last match to the first keeps the earlier match indexes
                // valid.
                for (int i = matches.Count - 1; i >= 0; i--)
                {
                    Match match = matches[i];
                    if (match.Success) //Если в скобках {- и -}
                        if (match.Value.StartsWith("TimeNow.Date")) //Если тег времени
                        {
                            // The rest of the macro text is used as a DateTime format string, for
                            // example "{-TimeNow.Dateyyyy-}".
                            string format = match.Value.Substring("TimeNow.Date".Length);
                            string res = System.DateTime.Now.ToString(format, CultureInfo.InvariantCulture);

                            // Removes the text together with its "{-" and "-}" delimiters, which
                            // is 4 characters added to the length.
                            str = str.Remove(match.Index - 2, match.Length + 4).Insert(match.Index - 2, res);
                        }
                }

                return new Uri(str);
            }
            catch (Exception)
            {
                // If the result is not a valid Uri, the original uri is returned unchanged.
                return uri;
            }
        }

        public static List<T> Clones<T>(this List<T> source) where T : ICloneable
        {
            List<T> target = new List<T>();

            foreach (T el in source)
                target.Add((T)el.Clone());

            return target;
        }

        public static bool Compare<T>(this List<T> source, List<T> target) where T : IComparable
        {
            if (source == null && target == null)
                return true;
            if (source == null || target == null)
                return false;

            bool res = true;
            if (source.Count != target.Count)
                return false;
            // Elements are compared by position. Every pair is checked even after the first
            // mismatch.
            for (int i = 0; i < source.Count; i++)
                res &= (source[i].CompareTo(target[i]) == 0);

            return res;
        }

        /// <summary>
        /// Объединяет элементы списка в строку, используя заданный разделитель для разделения элементов
        /// </summary>
        /// <param name="source">Список объединяемых элементов (например, список портов)</param>
        /// <param name="separator">Сепаратор, разделяющий элементы</param>
        /// <returns>Строка с разделёнными элементами (например, "80;8080;80")</returns>
        public static String JoinToString<T>(this List<T> source, String separator)
        {
            // A null element throws when ToString is called on it.
            return String.Join(separator, source.ConvertAll<String>(delegate(T t) { return t.ToString(); }).ToArray());
        }

        /// <summary>
        /// Разделение строки по разделителям на список строк
        /// </summary>
        /// <param name="source">Разделяемая строка</param>
        /// <param name="separator">Набор разделителей</param>
        /// <returns>Список строк разбитых по разделителям</returns>
        public static List<String> SplitToList(this string source, string separator)
        {
            // Empty pieces are dropped, so "80;;8080" gives two items.
            return new List<string>(source.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Возвращает признак наличия у заданного типа атрибута заданного типа
        /// </summary>
        /// <param name="t">Собственно, тип</param>
        /// <param name="attrType">Тип атрибута, наличие которого следует проверить.</param>
        /// <returns></returns>
        public static bool HasAttribute(this Type t, Type attrType)
        {
            return t.GetCustomAttributes(attrType, true).Length > 0;
        }

        /// <summary>
        /// Возвращает признак наличия у заданного свойства атрибута заданного типа
        /// </summary>
        /// <param name="t">Собственно, тип</param>
        /// <param name="attrType">Тип атрибута, наличие которого следует проверить.</param>
        /// <returns></returns>
        public static bool HasAttribute(this PropertyInfo t, Type attrType)
        {
            return t.GetCustomAttributes(attrType, true).Length > 0;
        }
    }
}
