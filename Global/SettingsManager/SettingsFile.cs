using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Global.SettingsManager
{
    /// <summary>
    /// Файл настроек: продукт / секция / ключ = значение.
    /// </summary>
    public class SettingsFile
    {
        private readonly string _path;
        private readonly XDocument _document;

        public SettingsFile(string path)
        {
            _path = path;
            _document = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("Settings"));
        }

        /// <summary>
        /// Читает значение; если ключа нет или значение не приводится к T, возвращает defaultValue,
        /// а при writeDefault записывает его в файл.
        /// </summary>
        public T ReadSetting<T>(string product, string section, string key, object defaultValue, bool writeDefault = true)
        {
            lock (_document)
            {
                var element = Find(product, section, key, false);
                if (element != null)
                {
                    try
                    {
                        return (T)Convert.ChangeType(element.Value, typeof(T), CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (writeDefault && defaultValue != null)
                    WriteSetting(product, section, key, defaultValue, true);
                return defaultValue == null ? default(T) : (T)Convert.ChangeType(defaultValue, typeof(T), CultureInfo.InvariantCulture);
            }
        }

        public void WriteSetting(string product, string section, string key, object value, bool save)
        {
            lock (_document)
            {
                Find(product, section, key, true).Value = Convert.ToString(value, CultureInfo.InvariantCulture);
                if (save)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_path));
                    _document.Save(_path);
                }
            }
        }

        private XElement Find(string product, string section, string key, bool create)
        {
            var element = _document.Root;
            foreach (var pair in new[] { Tuple.Create("Product", product), Tuple.Create("Section", section), Tuple.Create("Key", key) })
            {
                var child = element.Elements(pair.Item1).FirstOrDefault(e => (string)e.Attribute("Name") == pair.Item2);
                if (child == null)
                {
                    if (!create)
                        return null;
                    child = new XElement(pair.Item1, new XAttribute("Name", pair.Item2));
                    element.Add(child);
                }
                element = child;
            }
            return element;
        }
    }
}
