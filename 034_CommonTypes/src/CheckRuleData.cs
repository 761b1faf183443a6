/*
 * Describes one page-checking rule: an Id, label, URL, optional favicon bytes, a rule type and a
 * value. The raw properties are marked not browsable, and the read-only Grid* properties give
 * display forms: a 16x16 icon and the type as localized text. ToString and FromString write and
 * read the fields as XML child elements without a root, and FromString adds the root back.
 * Equality compares every field except Favicon, while hashing uses Id alone.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Text;


namespace CommonTypes
{
    public class CheckRuleData : ICloneable, IEquatable<CheckRuleData>
    {
        /// <summary> Id правила </summary>
        [Browsable(false)]
        [XmlAttribute]
        public Guid Id { get; set; }

        /// <summary> Описание правила </summary>
        [Browsable(false)]
        [XmlAttribute]
        public string Label { get; set; }

        [Browsable(false)]
        [XmlAttribute]
        public string Url { get; set; }

        /// <summary> Favicon страницы </summary>
        [Browsable(false)]
        public byte[] Favicon { get; set; }

        /// <summary> Тип правила </summary>
        [Browsable(false)]
        [XmlAttribute]
        public CheckRuleType Type { get; set; }


        [Browsable(false)]
        [XmlAttribute]
        public string Value { get; set; }


        [XmlIgnore]
        public string GridLabel { get { return Label; } }

        [XmlIgnore]
        public string GridUrl { get { return Url; } }

        /// <summary>
        /// Builds a new bitmap on every read. It returns null when there are no bytes or they
        /// cannot be read as an image. The 16x16 copy does not depend on the stream that is
        /// disposed afterwards.
        /// </summary>
        [XmlIgnore]
        public Bitmap GridFavicon
        {
            get
            {
                try
                {
                    byte[] imageBytes = Favicon;
                    if (imageBytes == null) return null;

                    using (MemoryStream ms = new MemoryStream(imageBytes))
                        return new Bitmap(new Bitmap(ms), 16, 16);
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Regex is shown as a fixed word, and any type value not listed gives an empty string.
        /// </summary>
        [XmlIgnore]
        public string GridType
        {
            get
            {
                switch (this.Type)
                {
                    case CheckRuleType.Contains:
                        return CommonTypes.Properties.CommonTypesStringResources.содержит_текст;
                    case CheckRuleType.NotContains:
                        return CommonTypes.Properties.CommonTypesStringResources.не_содержит_текст;
                    case CheckRuleType.Regex:
                        return "Regex";
                    default:
                        return "";
                }
            }
        }

        [XmlIgnore]
        public string GridValue { get { return Value; } }

        /// <summary>
        /// Every new rule gets a fresh Id. FromString replaces it when it finds a parseable Id, and
        /// leaves it as it is when an Id is present but cannot be parsed.
        /// </summary>
        public CheckRuleData()
        {
            this.Id = Guid.NewGuid();
        }

        /// <summary>
        /// Получает bytes-представление массив из string-представления
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static byte[] GetBytes(string str)
        {
            // Copies the raw UTF-16 code units, two bytes per character in the machine's byte
            // order, with no encoding step. For example, "AB" becomes 4 bytes. A null string
            // throws.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
        /// <summary>
        /// Получает string-представление массива из bytes-представления
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string GetString(byte[] bytes)
        {
            // Rounds an odd byte count up to whole characters. For example, 4 bytes give 2
            // characters, and 3 bytes also give 2 characters, the last one with a zero high byte.
            char[] chars = new char[(bytes.Length + 1) / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        /// <summary>
        /// Копирует данные из объекта в текущий
        /// </summary>
        /// <param name="data"></param>
        public void Copy(CheckRuleData data)
        {
            // Favicon is shared by reference rather than copied, so changing the array's contents
            // affects both objects; Clone does the same.
            this.Id = data.Id;
            this.Label = data.Label;
            this.Url = data.Url;
            this.Favicon = data.Favicon;
            this.Type = data.Type;
            this.Value = data.Value;
        }

        public object Clone()
        {
            return new CheckRuleData() { Id = this.Id, Label = this.Label, Url = this.Url, Favicon = this.Favicon, Type = this.Type, Value = this.Value };
        }
        public bool Equals(CheckRuleData other)
        {
            if (ReferenceEquals(other, null))
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // Favicon is not compared.
            return Id.Equals(other.Id) &&
                   string.Equals(Label, other.Label) &&
                   string.Equals(Url, other.Url) &&
                   Type.Equals(other.Type) &&
                   string.Equals(Value, other.Value);
        }
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Requires the exact type, so an instance of a derived class is never equal through
            // this overload.
            if (obj.GetType() != typeof(CheckRuleData))
                return false;
            return Equals((CheckRuleData)obj);
        }
        public override int GetHashCode()
        {
            // Hashing on Id alone stays consistent with Equals, because equal rules always share
            // an Id.
            return Id.GetHashCode();
        }
        public static bool operator ==(CheckRuleData x, CheckRuleData y)
        {
            if (ReferenceEquals(x, y))
                return true;
            // A non-null x defers to Equals; a null x is equal only to another null.
            return !ReferenceEquals(x, null) && x.Equals(y);
        }
        public static bool operator !=(CheckRuleData x, CheckRuleData y)
        {
            return !(x == y);
        }

        /// <summary>
        /// сериализует объект
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A throwaway root holds the elements, and InnerXml returns only the children. Setting
            // InnerText escapes markup characters in labels, URLs and values.
            XmlDocument doc = new XmlDocument();
            XmlElement parent = doc.CreateElement("CheckRuleData");
            doc.AppendChild(parent);

            XmlElement element = doc.CreateElement("Id");
            element.InnerText = this.Id.ToString();
            parent.AppendChild(element);

            element = doc.CreateElement("Label");
            element.InnerText = this.Label;
            parent.AppendChild(element);

            element = doc.CreateElement("Url");
            element.InnerText = this.Url;
            parent.AppendChild(element);

            element = doc.CreateElement("Favicon");
            // The icon is stored as Base64, which any bytes survive in XML text.
            element.InnerText = this.Favicon != null ? Convert.ToBase64String(this.Favicon) : "";
            parent.AppendChild(element);

            element = doc.CreateElement("Type");
            element.InnerText = this.Type.ToString();
            parent.AppendChild(element);

            element = doc.CreateElement("Value");
            element.InnerText = this.Value;
            parent.AppendChild(element);

            return parent.InnerXml;
        }
        /// <summary>
        /// десериализует объект
        /// </summary>
        /// <param name="source"></param>
        public void FromString(string source)
        {
            XmlDocument doc = new XmlDocument();
            // Wrapping the source in a root lets the CheckRuleData/... paths resolve. Malformed
            // text makes LoadXml throw before any field changes.
            doc.LoadXml("<CheckRuleData>" + source + "</CheckRuleData>");

            // Every one of the six elements must exist, or GetSerializedProperty throws. Fields
            // assigned before the failure keep their new values. An empty Id element produces a
            // new Guid.
            string strId = GetSerializedProperty(doc, "CheckRuleData/Id");
            if (!string.IsNullOrEmpty(strId))
            {
                Guid id;
                if (Guid.TryParse(strId, out id))
                    this.Id = id;
            }
            else
                this.Id = Guid.NewGuid();

            this.Label = GetSerializedProperty(doc, "CheckRuleData/Label");
            this.Url = GetSerializedProperty(doc, "CheckRuleData/Url");
            // An empty element leaves the current Favicon untouched, and text that is not valid
            // Base64 throws.
            string strFavicon = GetSerializedProperty(doc, "CheckRuleData/Favicon");
            if (!string.IsNullOrEmpty(strFavicon))
                this.Favicon = Convert.FromBase64String(strFavicon);

            // An empty type falls back to Contains, and an unparseable type keeps the current one.
            string strType = GetSerializedProperty(doc, "CheckRuleData/Type");
            if (!string.IsNullOrEmpty(strType))
            {
                CheckRuleType type;
                if (Enum.TryParse(strType, out type))
                    this.Type = type;
            }
            else
                this.Type = CheckRuleType.Contains;
            this.Value = GetSerializedProperty(doc, "CheckRuleData/Value");
        }
        /// <summary>
        /// ищет элемент по строке xpath
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="xpath"></param>
        /// <returns></returns>
        private static string GetSerializedProperty(XmlDocument doc, string xpath)
        {
            XmlNode node = doc.SelectSingleNode(xpath);
            if (node != null)
                return node.InnerText;
            else
                throw new InvalidDataException(string.Format("{0} is null", xpath));
        }
    }
}
