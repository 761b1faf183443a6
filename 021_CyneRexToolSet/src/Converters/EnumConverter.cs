/*
 * Maps values of an enum type to display titles and back. Each registered pair is stored either in
 * two dictionaries, one keyed by title and one by value, or in a single list that is searched
 * linearly, and the constructor fixes which. Lookups by title or by value see only registered
 * pairs and raise EnumConverterTransformException on a miss. Lookups by name parse the enum type
 * itself, so they also work for values that were never added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyneRex.ToolSet.Properties;

namespace CyneRex.ToolSet.Converters
{
    /// <summary>
    /// Преобразует c enum в название и обратно.
    /// </summary>
    public class EnumConverter<TEnum> where TEnum : Enum
    {
        /// <summary>
        /// Used only in list mode. It keeps pairs in insertion order and accepts duplicate titles
        /// or values, in which case lookups return the first match.
        /// </summary>
        private readonly List<EnumDescriptor> _list;
        /// <summary>
        /// Used only in dictionary mode, together with _dictTitles, and Add inserts each descriptor
        /// into both.
        /// </summary>
        private readonly Dictionary<TEnum, EnumDescriptor> _dictValues;
        private readonly Dictionary<string, EnumDescriptor> _dictTitles;
        /// <summary>
        /// Set once in the constructor. It decides whether the list or the two dictionaries are
        /// created, and the other storage stays null.
        /// </summary>
        private bool _worksWithDictionary;

        /// <summary>
        /// This constructor creates an empty converter in dictionary mode; entries are added with
        /// Add.
        /// </summary>
        public EnumConverter() : this(new Dictionary<string, TEnum>())
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="init">явное соотвествие названия и значения enum. Название используется на панели.</param>
        /// <param name="worksWithDictionary">Использовать словарь для преодразования.</param>
        public EnumConverter(IDictionary<string, TEnum> init, bool worksWithDictionary = true)
        {
            _worksWithDictionary = worksWithDictionary;

            if (_worksWithDictionary)
            {
                _dictValues = new Dictionary<TEnum, EnumDescriptor>();
                _dictTitles = new Dictionary<string, EnumDescriptor>();
            }
            else
            {
                _list = new List<EnumDescriptor>();
            }

            // In dictionary mode, two titles mapped to the same enum value make the constructor
            // throw ArgumentException from Dictionary.Add, while list mode keeps both.
            foreach (var item in init)
                Add(item.Key, item.Value);
        }
        public void Add(string enumTitle, TEnum enumValue)
        {
            var obj = new EnumDescriptor()
            {
                Value = enumValue,
                Name = enumValue.ToString(),
                Title = enumTitle
            };
            if (_worksWithDictionary)
            {
                // Dictionary.Add throws ArgumentException for a title or value that is already
                // present, and title keys compare case-sensitively here.
                _dictTitles.Add(obj.Title, obj);
                _dictValues.Add(obj.Value, obj);
            }
            else
            {
                _list.Add(obj);
            }
        }
        public IEnumerable<string> GetTitles()
        {
            // The dictionary branch returns a copied list, so later Add calls do not appear in it.
            // The list branch returns a lazy query that reflects entries added after the call.
            if (_worksWithDictionary)
                return _dictTitles.Keys.ToList();
            return _list.Select(o => o.Title);
        }
        public IEnumerable<TEnum> GetValues()
        {
            if (_worksWithDictionary)
                return _dictValues.Keys.ToList();
            return _list.Select(o => o.Value);
        }
        public TEnum GetValueByTitle(string enumTitle)
        {
            if(_worksWithDictionary)
            {
                // Title matching is case-sensitive in this mode. With "Red" registered, "red"
                // fails here, though the list branch below would find it.
                if (!_dictTitles.ContainsKey(enumTitle))
                    throw new EnumConverterTransformException(string.Format(
                        CyneRex_ToolSetStringResources
                            .не_найдено_соответствие_для_назва,
                        enumTitle));
                return _dictTitles[enumTitle].Value;
            }

            // Uses an ordinal, case-insensitive comparison, and the first matching descriptor
            // wins.
            var value = _list.FirstOrDefault(o => string.Equals(o.Title, enumTitle, StringComparison.OrdinalIgnoreCase));
            if (value == null)
                throw new EnumConverterTransformException(string.Format(
                    CyneRex_ToolSetStringResources
                        .не_найдено_соответствие_для_назва,
                    enumTitle));
            return value.Value;
        }
        /// <summary>
        /// Получить значение enum по имени
        /// </summary>
        /// <param name="enumName"></param>
        /// <returns></returns>
        /// <exception cref="EnumConverterTransformException"></exception>
        public TEnum GetValueByName(string enumName)
        {
            try
            {
                // Parsing ignores case and ignores the registered pairs. A numeric string such as
                // "3" also parses, even if no member has that value.
                return (TEnum) Enum.Parse(typeof(TEnum), enumName, true);
            }
            catch (ArgumentException)
            {
                // A null name raises ArgumentNullException, which derives from ArgumentException,
                // so it is wrapped here too.
                throw new EnumConverterTransformException(string.Format(CyneRex_ToolSetStringResources
                    .не_найдено_соответствие_для_имени,
                    enumName));
            }
        }

        /// <summary>
        /// Returns false and sets value to defaultValue whenever GetValueByName throws its
        /// conversion exception.
        /// </summary>
        public bool TryGetValueByName(string enumName, TEnum defaultValue, out TEnum value)
        {
            try
            {
                value = GetValueByName(enumName);
                return true;
            }
            catch (EnumConverterTransformException)
            {}

            value = defaultValue;
            return false;
        }

        public string GetName(string enumTitle)
        {
            // Resolves the title to its registered value, then returns the member name from
            // ToString. For example, a title registered for Colors.Red gives "Red".
            return GetValueByTitle(enumTitle).ToString();
        }
        public string GetName(TEnum value)
        {
            return value.ToString();
        }
        public string GetTitle(TEnum enumValue)
        {
            if (_worksWithDictionary)
            {
                if (!_dictValues.ContainsKey(enumValue))
                    throw new EnumConverterTransformException(string.Format(
                        CyneRex_ToolSetStringResources
                            .не_найдено_соответствие_для_типа_,
                        enumValue));
                return _dictValues[enumValue].Title;
            }

            // Compares through Equals, because the generic TEnum has no == operator.
            var value = _list.FirstOrDefault(o => o.Value.Equals(enumValue));
            if (value == null)
                throw new EnumConverterTransformException(string.Format(CyneRex_ToolSetStringResources
                    .не_найдено_соответствие_для_типа_,
                    enumValue));
            return value.Title;
        }
        public string GetTitle(string enumName)
        {
            // The name is parsed without regard to registration, but the resulting value must
            // still be registered or GetTitle throws.
            var value = GetValueByName(enumName);
            return GetTitle(value);
        }

        /// <summary>
        /// Holds one registered pair, and Name is filled from the value's ToString when Add runs.
        /// </summary>
        class EnumDescriptor
        {
            public TEnum Value { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// Для отображения
            /// </summary>
            public string Title { get; set; }
        }
    }

    /// <summary>
    /// Исключения, связанные с транфсормированием.
    /// Этого исключения следует ожидать при вызове методов этого класса:
    /// <see cref="EnumConverter{TEnum}"/>
    /// <see cref="EnumConverter{TEnum}.GetValueByTitle(string)"/>
    /// <see cref="EnumConverter{TEnum}.GetValueByName(string)"/>
    /// <see cref="EnumConverter{TEnum}.GetTitle(string)"/>
    /// <see cref="EnumConverter{TEnum}.GetTitle(TEnum)"/>
    /// </summary>
    public class EnumConverterTransformException : Exception
    {
        public EnumConverterTransformException(string msg) : base(msg) { }
    }
}
