using System;
using System.Collections.Generic;
using System.Drawing;
using IServer.Browser;
using IServer.Finder;

namespace ServerGecko.Empties {
		public class EmptyElement : IHtmlElement, IFindbleElement{
				/// <summary>
				/// ErrorDetected and the other private-setter properties are only ever assigned in
				/// the constructor, so they keep their default values. ErrorDetected therefore
				/// stays false.
				/// </summary>
				public bool ErrorDetected { get; private set; }
				/// <summary>
				/// The navigation properties stay null, unlike the Find methods, which return a new
				/// EmptyElement. Code walking parents, children or siblings from here must still
				/// check for null.
				/// </summary>
				public ITab ParentTab { get; private set; }
				public IHtmlDocument ParentDocument { get; private set; }
				public IHtmlDocument ContentWindow { get; private set; }
				public IHtmlElement ParentElement { get; private set; }
				public IHtmlElement ParentForm { get; private set; }
				public IHtmlElement ParentBody { get; private set; }
				public IHtmlElement FirstChild { get; private set; }
				public IHtmlElement LastChild { get; private set; }
				public IHtmlElement NextSibling { get; private set; }
				public IHtmlElement PreviousSibling { get; private set; }
				public string OuterHtml { get; private set; }
				/// <summary>
				/// InnerHtml, InnerText, Name, Id, SelectedItems and IsContentEditable have public
				/// setters. A value assigned to them is stored and read back, but nothing else in
				/// the class uses it.
				/// </summary>
				public string InnerHtml { get; set; }
				public string OuterText { get; private set; }
				public string InnerText { get; set; }
				public string TagName { get; private set; }
				public string FullTagName { get; private set; }
				public string Name { get; set; }
				public string Id { get; set; }
				public string SelectedItems { get; set; }
				public string Items { get; private set; }
				/// <summary>
				/// Sizes stay 0, so any area or ratio computed from them is 0 or a division by
				/// zero.
				/// </summary>
				public int ScrollHeight { get; private set; }
				public int ScrollWidth { get; private set; }
				public int BoundingClientRectHeight { get; private set; }
				public int BoundingClientRectWidth { get; private set; }
				/// <summary>
				/// IsNull is set to true in the constructor, so callers testing IsNull will treat this
				/// element as missing.
				/// </summary>
				public bool IsNull { get; private set; }
				public bool IsContentEditable { get; set; }
				/// <summary>
				/// These stay at Point (0,0).
				/// </summary>
				public Point DisplacementInTabWindow { get; private set; }
				public Point DisplacementInDocument { get; private set; }
				public Point DisplacementInBrowser { get; private set; }
				
				public EmptyElement(){
					// A fresh GUID string gives each instance its own Id, so two empty elements
					// compared by Id differ unless a caller overwrites one.
					this.Id = Guid.NewGuid().ToString();
					this.IsNull = true;
				}
				public void DragDrop(IHtmlElement toElement, int dragX, int dragY, int dropX, int dropY) {
				}
				
				public byte[] DrawToBitmap(bool isImage) {
					// This returns a zero-length array rather than null, so callers can read
					// Length or iterate safely.
					return new byte[]{};
				}
				
				public byte[] DrawPartToBitmap(int left, int top, int width, int height, bool isImage) {
					return new byte[]{};
				}
				
				/// <summary>
				/// Each call builds a new EmptyElement. A chain such as
				/// FindChildById("a").FindChildByName("b") keeps yielding empty elements, each with
				/// a different Id.
				/// </summary>
				public IHtmlElement FindChildByAttribute(string tags, string attrName, string attrValue, string searchKind, int number) {
					return new EmptyElement();
				}
				
				public IHtmlElement[] FindChildrenByAttribute(string tags, string attrName, string attrValue, string searchKind) {
					// The array is zero-length, so a caller's loop over the results runs no times.
					IHtmlElement[] elements = new EmptyElement[]{};
					return elements;
				}
				
				public IHtmlElement FindChildById(string id) {
					return new EmptyElement();
				}
				
				public IHtmlElement[] FindChildrenById(string id) {
					IHtmlElement[] elements = new EmptyElement[]{};
					return elements;
				}
				
				public IHtmlElement FindChildByName(string name) {
					return new EmptyElement();
				}
				
				public IHtmlElement[] FindChildrenByName(string name) {
					IHtmlElement[] elements = new EmptyElement[]{};
					return elements;
				}
				
				public IHtmlElement FindChildByXPath(string xpath, int number) {
					return new EmptyElement();
				}
				
				public IHtmlElement[] FindChildrenByXPath(string xpath) {
					IHtmlElement[] elements = new EmptyElement[]{};
					return elements;
				}
				
				public IHtmlElement FindChildByTag(string tag, int number) {
					return new EmptyElement();
				}
				
				public IHtmlElement[] FindChildrenByTags(string tags) {
					IHtmlElement[] elements = new EmptyElement[]{};
					return elements;
				}
				
				/// <summary>
				/// AppendChild, RemoveChild, InsertElementBefore, InsertElementAfter and
				/// ReplaceChild leave both this element and their arguments untouched.
				/// </summary>
				public void AppendChild(IHtmlElement child) {
				}
				
				public void RemoveChild(IHtmlElement child) {
				}
				
				public void InsertElementBefore(IHtmlElement insertingElement) {
				}
				
				public void InsertElementAfter(IHtmlElement insertingElement) {
				}
				
				public string GetStylePropertyValue(string property) {
					return string.Empty;
				}
				
				public void SetStylePropertyValue(string property, string value, bool isService = false) {
				}
				
				public void SetAttribute(string attrName, string attrValue, bool isService = false) {
				}
				
				public string GetAttribute(string attrName) {
					return string.Empty;
				}
				
				public void RemoveAttribute(string attrName) {
				}
				
				/// <summary>
				/// No event is raised, whatever the emulation level.
				/// </summary>
				public void RiseEvent(string eventName, EmulationLevel emulationLevel) {
				}
				
				public void ReplaceChild(IHtmlElement newChild, IHtmlElement oldChild) {
				}
				
				public string GetValue(bool useSelectedItems = false) {
					return string.Empty;
				}
				
				/// <summary>
				/// The value is discarded, so a later GetValue still returns an empty string.
				/// </summary>
				public void SetValue(string value, EmulationLevel emulationLevel, bool ensureVisible = true, bool useSelectedItems = false, bool append = false, bool isService = false) {
				}
				
				public void Focus() {
				}
				
				public void Click(bool ensureVisible, EmulationLevel emulationLevel = EmulationLevel.Hard) {
				}
				
				public void ScrollIntoView(bool top) {
				}
				
				/// <summary>
				/// This returns 0 for any array, including an empty one.
				/// </summary>
				public int FindNumberInArray(IHtmlElement[] elements) {
					return 0;
				}
				
				public bool IsSame(IHtmlElement element) {
					// IsSame returns false even when passed this same instance.
					return false;
				}
				
				public IHtmlElement[] GetChildren(bool recursive) {
					IHtmlElement[] elements = new EmptyElement[]{};
					return elements;
				}
				
				public void Reload() {
				}
				
				public void DropFile(string value, int x, int y) {
				}
				
				public Tuple<string, string>[] GetSelectors(string tag, string attribute = null) {
					return new Tuple<string, string>[]{};
				}
				 
				/// <summary>
				/// Each read builds a new empty array.
				/// </summary>
				public string[] XPathSelectors { get { return new string[]{}; }	}
				
				public bool HorizontalScrollBarVisible { get; private set; }
				public bool VerticalScrollBarVisible { get; private set; }
				public int GlobalId { get; private set; }
				public bool IsIntelliSearchSpecialElement { get; set; }
				public bool IsFullVisible { get; private set; }
				public string[] FinderFields { get { return new string[]{}; } }
				/// <summary>
				/// Each read creates a new instance, so two reads never return the same object.
				/// </summary>
				public IHtmlElement ClickableElement { get { return new EmptyElement(); } }
				
				public byte[] MakeMinScreenShot() {
					return new byte[]{};
				}
				
				public byte[] MakeMaxScreenShot() {
					return new byte[]{};
				}
				
				/// <summary>
				/// Each read returns a new empty dictionary, so entries added to it are gone on the
				/// next read.
				/// </summary>
				public Dictionary<string, string> TreeProperies { get { return new Dictionary<string, string>(); } }
				public string[] TreeEvents { get { return new string[]{}; } }
				/// <summary>
				/// A default Rectangle has X, Y, Width and Height all 0.
				/// </summary>
				public Rectangle RectangleInTabScroll { get { return new Rectangle(); } }
				public Rectangle RectangleInTabBound { get { return new Rectangle(); } }
				/// <summary>
				/// Both position numbers stay 0.
				/// </summary>
				public int NumberInParentForm { get; private set; }
				public int NumberInParentDocument { get; private set; }
		};
}
