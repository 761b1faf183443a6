using System;
using System.Collections.Generic;
using System.Drawing;
using IServer.Browser;

namespace ServerGecko.Empties {
	public class EmptyDocument : IHtmlDocument {
		/// <summary>
		/// Created once in the constructor and returned by every single-element method, so two
		/// lookups give back the same instance and the same Id.
		/// </summary>
		private readonly IHtmlElement _element;
		/// <summary>
		/// Zero-length and shared between calls; with no slots, nothing written through one
		/// caller's result can reach another's.
		/// </summary>
		private readonly IHtmlElement[] _elements;
		private readonly IHtmlDocument[] _documents;
		/// <summary>
		/// Like every auto-property here, the private setter is never called, so this stays null.
		/// </summary>
		public IHtmlElement ActiveElement { get; private set; }
		public bool ErrorDetected { get; private set; }
		public ITab ParentTab { get; private set; }
		public IHtmlDocument ParentDocument { get; private set; }
		public string Address { get; private set; }
		public IHtmlElement Body { get; private set; }
		public IHtmlElement Head { get; private set; }
		public IHtmlElement MainForm { get; private set; }
		public IHtmlElement[] Forms { get; private set; }
		public IHtmlElement[] Images { get; private set; }
		public string URL { get; private set; }
		public string Domain { get; private set; }
		public string MainDomain { get; private set; }
		public Point DisplacementInTabWindow { get; private set; }
		public int Height { get; private set; }
		public int Width { get; private set; }
		/// <summary>
		/// Never set, so it reads false even though the document is empty; callers checking this
		/// flag will treat it as a real document.
		/// </summary>
		public bool IsNull { get; private set; }
		public string ReadyState { get; private set; }
		public string Referrer { get; private set; }
		
		public IHtmlElement GetElementFromPoint(int x, int y, bool ignoreScrollFrame = false) {
			return this._element;
		}
		
		public IHtmlElement FindElementByAttribute(string tags, string attrName, string attrValue, string searchKind, int number) {
			return this._element;
		}
		
		public IHtmlElement[] FindElementsByAttribute(string tags, string attrName, string attrValue, string searchKind) {
			return this._elements;
		}
		
		public IHtmlElement FindElementById(string id) {
			return this._element;
		}
		
		public IHtmlElement[] FindElementsById(string id) {
			return this._elements;
		}
		
		public IHtmlElement FindElementByName(string name) {
			return this._element;
		}
		
		public IHtmlElement[] FindElementsByName(string name) {
			return this._elements;
		}
		
		public IHtmlElement FindElementByXPath(string xpath, int number) {
			return this._element;
		}
		
		public IHtmlElement[] FindElementsByXPath(string xpath) {
			return this._elements;
		}
		
		/// <summary>
		/// Unlike the shared fields, a new tuple, array and list are built on each call; the third
		/// item is -1 rather than 0.
		/// </summary>
		public Tuple<IHtmlElement[], List<string>, int> GetElementsByXpath(string xpath, string attribute, bool onlyVisible, int baseElementId) {
			return new Tuple<IHtmlElement[], List<string>, int>(new IHtmlElement[]{}, new List<string>(), -1);
		}
		
		public Tuple<IHtmlElement[], List<string>, int> GetElementsByCssSelector(string selector, string attribute, bool onlyVisible, int baseElementId) {
			return new Tuple<IHtmlElement[], List<string>, int>(new IHtmlElement[]{}, new List<string>(), -1);
		}
		
		public IHtmlElement QuerySelector(string selector, int number) {
			return this._element;
		}
		
		public IHtmlElement[] QuerySelectorAll(string selector) {
			return this._elements;
		}
		
		public IHtmlElement FindElementByTag(string tag, int number) {
			return this._element;
		}
		
		public IHtmlElement[] FindElementsByTags(string tags) {
			return this._elements;
		}
		
		public IHtmlDocument[] GetFrames(bool recursive) {
			return this._documents;
		}
		
		public string GetPageText(bool recursive) {
			return string.Empty;
		}
		
		public string GetDomText(bool recursive) {
			return string.Empty;
		}
		
		public string GetDocumentArticle(bool recursive) {
			return string.Empty;
		}
		
		public string EvaluateScript(string script, bool altWay) {
			return string.Empty;
		}
		
		/// <summary>
		/// Ignores the tag and returns the shared element, so repeated calls all yield one object.
		/// </summary>
		public IHtmlElement CreateElement(string tag) {
			return this._element;
		}
		
		public IHtmlElement DocumentElement { get; private set; }
		
		/// <summary>
		/// All three fields are filled here before any method can run, so no finder returns null.
		/// </summary>
		public EmptyDocument() {
			this._element = new EmptyElement();
			this._elements = new EmptyElement[]{};
			this._documents = new EmptyDocument[]{};
		}
	}
}
