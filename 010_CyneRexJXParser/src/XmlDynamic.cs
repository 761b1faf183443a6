/*
 * Exposes XML through C# dynamic syntax over a list of XElements: one element acts as a node with
 * child elements as members and attributes as string indexes, several act as an array with Count
 * and integer indexes. Parse nests the document root under a synthetic 'Root' element, so
 * '<a><b/></a>' reads as dyn.a.b; SetMember, SetIndex and ToString recognise that wrapper by name.
 * Reads wrap live elements, so writes through a child change the parent, and each Try* override
 * turns exceptions into failed bindings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using CyneRex.JXParser.Helpers;

namespace CyneRex.JXParser
{
	public class XmlDynamic : DynamicObject, IEnumerable, IJXDynamic, IJXDynamicMemebers
	{
		/// <summary>
		/// Set by NewArray, and so by SelectElements; SetMember then adds such a value as raw
		/// elements instead of copying its children.
		/// </summary>
		private bool _generatedArray;

		private List<XElement> _xElements;

		private Dictionary<string, string> _allKeysValues = new Dictionary<string, string>();

		internal Dictionary<string, string> KeysValuesCache { get; private set; }

		private XmlDynamic(XElement element)
		{
			this._xElements = new List<XElement>()
			{
				element
			};
			this.KeysValuesCache = new Dictionary<string, string>();
		}

		private XmlDynamic(IEnumerable<XElement> elements)
		{
			this._xElements = new List<XElement>(elements);
			this.KeysValuesCache = new Dictionary<string, string>();
		}

		public XmlDynamic()
		{
			this._xElements = XmlDynamic.NewObject()._xElements;
			this.KeysValuesCache = new Dictionary<string, string>();
		}

		/// <summary>
		/// Each element is deep-copied, so the clone shares no nodes with this one; KeysValuesCache
		/// starts empty.
		/// </summary>
		public XmlDynamic Clone()
		{
			return new XmlDynamic()
			{
				_generatedArray = this._generatedArray,
				_xElements = (from s in this._xElements
					select new XElement(s)).ToList<XElement>(),
				_allKeysValues = (from x in this._allKeysValues
					select new { Key=string.Copy(x.Key), Value=string.Copy(x.Value) }).ToDictionary(y => y.Key, y => y.Value)
			};
		}

		public void FromString(string source)
		{
			XmlDynamic dynamic = XmlDynamic.Parse(source, null);
			if (dynamic == null)
			{
				throw new Exception("XML string parsing error");
			}
			this._xElements = dynamic._xElements;
			this._allKeysValues = dynamic._allKeysValues;
			this.KeysValuesCache.Clear();
		}

		/// <summary>
		/// XPath runs against the Root wrapper, so for '&lt;a&gt;&lt;b/&gt;&lt;/a&gt;' the query
		/// 'a/b' selects b. Malformed XML throws with the XmlException message; other failures
		/// return null.
		/// </summary>
		public static XmlDynamic Parse(string source, string xPath = null)
		{
			XmlDynamic xmlDynamic;
			try
			{
				XElement root = new XElement("Root");
				root.Add(XDocument.Parse(source).Root);
				XmlDynamic xmlDynamic1 = new XmlDynamic(root);
				if (xPath != null)
				{
					xmlDynamic1 = xmlDynamic1.SelectElements(xPath);
				}
				xmlDynamic1._allKeysValues = MacrosHelper.GetAllValue(xmlDynamic1, true);
				xmlDynamic = xmlDynamic1;
			}
			catch (XmlException xmlException)
			{
				throw new Exception(xmlException.Message, xmlException);
			}
			catch (Exception)
			{
				xmlDynamic = null;
			}
			return xmlDynamic;
		}

		public static XmlDynamic NewObject()
		{
			XElement xElement = new XElement("Root");
			xElement.Add(new XDocument().Root);
			XmlDynamic xmlDynamic = new XmlDynamic(xElement);
			return xmlDynamic;
		}

		/// <summary>
		/// The '_Array' placeholders are the slots SetIndex replaces, and their name is reused for
		/// plain values set by index.
		/// </summary>
		public static XmlDynamic NewArray(int count)
		{
			List<XElement> xElements = new List<XElement>();
			for (int i = 0; i < count; i++)
			{
				xElements.Add(new XElement("_Array"));
			}
			XmlDynamic xmlDynamic = XmlDynamic.NewObject();
			xmlDynamic._xElements = xElements;
			xmlDynamic._generatedArray = true;
			return xmlDynamic;
		}

		public override bool TryGetMember(GetMemberBinder binder, out object result)
		{
			result = null;
			string name = binder.Name;
			try
			{
				result = this.GetMember(name);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Child elements win, so a child named Count or Value hides those built-ins. All
		/// same-named children come back in one wrapper, an array when there are several. Any other
		/// missing name gives null instead of a failed binding.
		/// </summary>
		public object GetMember(string name)
		{
			IEnumerable<XElement> xElements = this._xElements[0].Elements(XName.Get(name));
			XElement[] array = xElements as XElement[] ?? xElements.ToArray<XElement>();
			if (array.Any<XElement>())
			{
				return new XmlDynamic(array);
			}
			string str = name;
			string str1 = str;
			if (str != null)
			{
				if (str1 == "Count")
				{
					return this._xElements.Count;
				}
				if (str1 == "Value")
				{
					return this._xElements[0].Value;
				}
			}
			return null;
		}

		public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
		{
			result = null;
			try
			{
				result = this.GetIndex(indexes[0]);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A string reads an attribute of the first element and fails the binding when it is
		/// absent; an int wraps that single element.
		/// </summary>
		public object GetIndex(object index)
		{
			object value;
			string str = index as string;
			if (str != null)
			{
				value = this._xElements[0].Attribute(XName.Get(str)).Value;
			}
			else
			{
				int num = (int)index;
				value = new XmlDynamic(this._xElements[num]);
			}
			return value;
		}

		public override bool TrySetMember(SetMemberBinder binder, object value)
		{
			string name = binder.Name;
			try
			{
				this.SetMember(name, value);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		public void SetMember(string name, object value)
		{
			XmlDynamic strs = value as XmlDynamic;
			IEnumerable<XElement> xElements = this._xElements[0].Elements(XName.Get(name));
			XElement xElement = (xElements as XElement[] ?? xElements).ToList<XElement>().FirstOrDefault<XElement>();
			XElement xElement1 = null;
			// An XmlDynamic that is not a generated array is rebuilt: when this node is the Root
			// wrapper, from the value's first element's children, otherwise from the value's
			// elements other than Root ones.
			if (strs != null && !strs._generatedArray)
			{
				xElement1 = (this._xElements[0].Name.Equals(XName.Get("Root")) ? new XElement(name, strs._xElements[0].Elements()) : new XElement(name, strs._xElements.Where<XElement>((XElement n) => !n.Name.Equals(XName.Get("Root")))));
			}
			if (xElement == null)
			{
				if (xElement1 == null)
				{
					// A generated array supplies its elements as content, a plain value becomes
					// content directly, and null gives an empty element.
					xElement1 = new XElement(name, strs != null ? (object)strs._xElements : value);
				}
				this._xElements[0].Add(xElement1);
				return;
			}
			// Null removes all same-named children, not only the first.
			if (xElement1 == null && value == null)
			{
				foreach (XElement xElement2 in (
					from n in this._xElements[0].Elements()
					where n.Name.Equals(XName.Get(name))
					select n).ToList<XElement>())
				{
					xElement2.Remove();
				}
				return;
			}
			// Appended after removal, so the replacement moves to the end of the children.
			if (xElement1 != null)
			{
				foreach (XElement xElement3 in (
					from n in this._xElements[0].Elements()
					where n.Name.Equals(XName.Get(name))
					select n).ToList<XElement>())
				{
					xElement3.Remove();
				}
				this._xElements[0].Add(xElement1);
				return;
			}
			// Only the first match changes; later siblings of that name keep their text.
			xElement.Value = value.ToString();
		}

		public override bool TrySetIndex(SetIndexBinder binder, object[] indexes, object value)
		{
			try
			{
				this.SetIndex(indexes[0], value);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A string index sets an attribute on the first element, where null removes it. An int
		/// index must lie within the list; a plain value takes the first element's name, so
		/// NewArray slots become '_Array' elements.
		/// </summary>
		public void SetIndex(object index, object value)
		{
			string str = index as string;
			if (str != null)
			{
				this._xElements[0].SetAttributeValue(XName.Get(str), value);
				return;
			}
			int num = (int)index;
			XmlDynamic strs = value as XmlDynamic;
			if (strs == null)
			{
				this._xElements[num] = new XElement(this._xElements[0].Name, value);
				return;
			}
			if (!this._xElements[0].Name.Equals(XName.Get("Root")))
			{
				this._xElements[num] = new XElement(this._xElements[0].Name, strs._xElements);
				return;
			}
			// When this list's first element is Root, the slot takes the name of the value's first
			// descendant and the value's top-level nodes as content.
			this._xElements[num] = new XElement(strs._xElements[0].Descendants().First<XElement>().Name, strs._xElements[0].Nodes());
		}

		public IEnumerator GetEnumerator()
		{
			foreach (XElement xElement in this._xElements)
			{
				yield return new XmlDynamic(xElement);
			}
		}

		/// <summary>
		/// Several elements list 'Count' and '[0]', '[1]'...; one lists attributes as ["name"] then
		/// each child name once; an empty list gives nothing.
		/// </summary>
		public List<string> GetMembersList()
		{
			List<string> strs = new List<string>();
			if (this._xElements.Count > 1)
			{
				strs.Add("Count");
				for (int i = 0; i < this._xElements.Count; i++)
				{
					strs.Add(string.Format("[{0}]", i));
				}
			}
			else if (this._xElements.Count == 1)
			{
				foreach (XAttribute attribute in this._xElements[0].Attributes())
				{
					strs.Add(string.Format("[\"{0}\"]", attribute.Name));
				}
				foreach (XElement element in this._xElements[0].Elements())
				{
					if (strs.Contains(element.Name.ToString()))
					{
						continue;
					}
					strs.Add(element.Name.ToString());
				}
			}
			return strs;
		}

		public Dictionary<string, string> GetAllMembersList()
		{
			if (this._allKeysValues.Count == 0 && MacrosHelper.GetAllValueEmpty)
			{
				this._allKeysValues = MacrosHelper.GetAllValue(this, false);
			}
			return this._allKeysValues;
		}

		/// <summary>
		/// The Root wrapper saves only its first child as a document; other lists print one element
		/// per line.
		/// </summary>
		public override string ToString()
		{
			if (this._xElements.Count == 0)
			{
				return string.Empty;
			}
			if (this._xElements[0].Name.Equals(XName.Get("Root")))
			{
				XDocument xDocument = (this._xElements[0].FirstNode == null ? new XDocument() : new XDocument(new object[] { this._xElements[0].FirstNode }));
				StringBuilder stringBuilder = new StringBuilder();
				using (TextWriter textWriter = new StringWriter(stringBuilder))
				{
					xDocument.Save(textWriter);
				}
				return stringBuilder.ToString();
			}
			StringBuilder stringBuilder1 = new StringBuilder();
			foreach (XElement xElement in this._xElements)
			{
				stringBuilder1.AppendLine(xElement.ToString());
			}
			return stringBuilder1.ToString();
		}

		public bool IsChildOfFirstNode()
		{
			XElement xElement = this._xElements.FirstOrDefault<XElement>();
			return xElement?.HasElements ?? false;
		}

		/// <summary>
		/// Matches from every wrapped element are concatenated in order; building on NewArray(0)
		/// marks the result as generated for SetMember.
		/// </summary>
		public XmlDynamic SelectElements(string xPath)
		{
			List<XElement> xElements = new List<XElement>();
			foreach (XElement _xElement in this._xElements)
			{
				xElements.AddRange(_xElement.XPathSelectElements(xPath));
			}
			XmlDynamic xmlDynamic = XmlDynamic.NewArray(0);
			xmlDynamic._xElements = xElements;
			return xmlDynamic;
		}

		public static string Beautify(string xmlInput)
		{
			return XDocument.Parse(xmlInput).ToString();
		}
    }
}
