using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Global
{
    public static class ElementsFromCollection
    {
        /// <summary>
        /// Номера элементов коллекции по строке выбора, в порядке перечисления:
        /// "0" - первый, "l:3" - последний и 2 перед ним, "3-5,8" - с 3 по 5 и 8-й,
        /// отрицательный номер считается от конца ("-1" - последний). Номера вне коллекции пропускаются.
        /// </summary>
        public static int[] NumbersOfElementCollection(int count, string selector)
        {
            List<int> result = new List<int>();
            foreach (string part in selector.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim()))
            {
                if (part == "l" || part.StartsWith("l:"))
                {
                    int last = part == "l" ? 1 : int.Parse(part.Substring(2));
                    for (int i = Math.Max(count - last, 0); i < count; i++)
                        result.Add(i);
                    continue;
                }
                Match match = Regex.Match(part, @"^(-?\d+)(?:-(-?\d+))?$");
                if (!match.Success)
                    throw new FormatException(selector);
                int from = ToIndex(count, match.Groups[1].Value);
                int to = match.Groups[2].Success ? ToIndex(count, match.Groups[2].Value) : from;
                for (int i = from; ; i += Math.Sign(to - from))
                {
                    if (i >= 0 && i < count)
                        result.Add(i);
                    if (i == to)
                        break;
                }
            }
            return result.ToArray();
        }

        private static int ToIndex(int count, string number)
        {
            int index = int.Parse(number);
            return index < 0 ? count + index : index;
        }
    }
}
