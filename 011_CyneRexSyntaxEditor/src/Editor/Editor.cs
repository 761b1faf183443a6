/*
 * Wraps a syntax editor control as a user control and passes its text, header and footer,
 * language, read-only state, bookmarks, breakpoints and edit commands on to callers. Setting
 * Language picks either a parser-based C# or VB language or a definition loaded from resources.
 * The document's language-changed event then registers a snippet provider from the folder that the
 * setter loaded. Breakpoints are held both as document indicators and as a list of zero-based line
 * indices; margin clicks toggle both, and every text change rebuilds the list from the indicators.
 * Mouse moves over a word raise OnSelectText with a hidden name/value tree that handlers can fill
 * and show.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CyneRex.SyntaxEditor.Helpers;
using CyneRex.SyntaxEditor.Types;
using System.ComponentModel;
using System;
using System.Text;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Languages.CSharp;
using ActiproSoftware.Text.Languages.CSharp.Implementation;
using ActiproSoftware.Text.Languages.DotNet.Implementation;
using ActiproSoftware.Text.Languages.DotNet.Reflection;
using ActiproSoftware.Text.Languages.VB.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
using DevExpress.XtraEditors;
using CyneRex.SyntaxEditor.DotNetResolver;
using CyneRex.SyntaxEditor.MacrosEditor;
namespace CyneRex.SyntaxEditor.Editor
{
    public class Editor : XtraUserControl
	{
        /// <summary>
        /// Loaded by the Language setter and handed to the snippet provider when the document's
        /// language becomes C#. It stays null unless CreateDotNetProjectResolver ran before
        /// Language was set.
        /// </summary>
        private CodeSnippetFolder _cSharpCodeSnippetFolder;
        private CodeSnippetFolder _vbCodeSnippetFolder;

        private IContainer components;
        private ZSyntaxEditor editor;
        private DevExpress.XtraTreeList.TreeList VariableInfo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _varName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _varValue;
        private CSharpSyntaxLanguage cSharpSyntaxLanguage1;

        /// <summary>
        /// Each read renames the inner control to "SyntaxEditor", replacing the "textEditor" name
        /// given in InitializeComponent.
        /// </summary>
        public ZSyntaxEditor SyntaxEditor
        {
            get
            {
                editor.Name = "SyntaxEditor";
                return editor;
            }
        }

        public string Path { get; set; }
		
		public string FileName
		{
			get { return editor.Document.FileName; }
            // A non-null name also loads that file's content with Encoding.Default and resets the
            // breakpoint list. A null name changes only the document's file name and leaves the
            // text as it is.
            set
            {
                editor.Document.FileName = value;
                if(value != null)
                {
                    LoadTextFromFile(value);
                }
            }
		}

        public string Text
        {
            get { return editor.Document.CurrentSnapshot.Text; }
            set { editor.Document.SetText(value); }
        }

	    /// <summary>
	    /// Header and footer can only be set together, so each setter passes the other part's
	    /// current value to keep it unchanged.
	    /// </summary>
	    public string HeaderText
	    {
	        get { return editor.Document.CurrentSnapshot.HeaderText; }
	        set { editor.Document.SetHeaderAndFooterText(value, editor.Document.CurrentSnapshot.FooterText); }
	    }

	    public string FooterText
	    {
	        get { return editor.Document.CurrentSnapshot.FooterText; }
	        set { editor.Document.SetHeaderAndFooterText(editor.Document.CurrentSnapshot.HeaderText, value); }
	    }

		public Language Language
		{
			get 
			{ 
				return language; 
			}
			set
			{
                language = value;
				// Snippet folders are loaded only after CreateDotNetProjectResolver has been
				// called, and only for the add-on languages; the folders are read from Path, so
				// Path must be set before Language. They are loaded before the language, whose
				// change registers the C# folder.
				if ( language == Language.CSharpAddon ||  language == Language.VBAddon )
				{
				    if (_internal)
				    {
				        _cSharpCodeSnippetFolder = (CodeSnippetFolder) CodeSnippetFolder.LoadFrom(Path + @"\Snippets\C#", "C#");
				        _vbCodeSnippetFolder = (CodeSnippetFolder)CodeSnippetFolder.LoadFrom(Path + @"\Snippets\VB", "VB");
                    }
                }
				LoadLanguageDefinition();
			}
		}

        private string projectId = string.Empty;
        public string ProjectId
        {
            get
            {
                return projectId;
            }

            // Registers the .NET cache for this editor under the id straight away.
            // LoadLanguageDefinition registers again after installing a C# add-on language, so
            // either order of ProjectId and Language ends with the registration made.
            set
            {
                projectId = value;
                LanguageHelper.RegisterCacheForDotNetLanguage(editor, value);
            }
        }

        /// <summary>
        /// Holds the reference paths that AddReference accepted, as the caller spelled them; each
        /// one was also passed to DotNetResolverCollector under projectId.
        /// </summary>
        private List<string> references;

		public List<string> References
		{
			get { return references; }
		}

		/// <summary>
		/// Zero-based line indices that mirror the document's breakpoint indicators. It is toggled
		/// by margin clicks and rebuilt by TextEditor_TextChanged.
		/// </summary>
		private List<int> _breakpoints;
		
		public List<int> Breakpoints 
		{
			get
			{
				return _breakpoints;
			}
			set
			{
				_breakpoints = value;
			    if (value == null)
			        return;
			    var manager = editor.Document.IndicatorManager.Breakpoints;
			    if (manager != null && manager.Count > 0)
			        manager.Clear();
			    foreach (var i in value)
			    {
					editor.ActiveView.Selection.CaretPosition = new ActiproSoftware.Text.TextPosition(i, 0);
                    editor.ActiveView.Selection.MoveToLineStartAfterIndentation();
					editor.ActiveView.Selection.SelectToLineEnd();
					manager.Toggle(editor.ActiveView.Selection.SnapshotRange);
					// Collapses the selection to its start so the range selected for the last
					// listed line is not left highlighted; the caret stays on that line.
					editor.ActiveView.Selection.EndOffset = editor.ActiveView.Selection.StartOffset;
				}
			}
		}

		public bool ReadOnly
		{
			get { return editor.Document.IsReadOnly; }
			set { editor.Document.IsReadOnly = value; }
		}

        public bool UseShowSelectText { get; set; }

        public bool UseBreakpoint { get; set; }

		/// <summary>
		/// lastMark and lastColor are given starting values here. Path defaults to a relative
		/// folder that the Language setter combines with "\Snippets\C#" and "\Snippets\VB".
		/// </summary>
		public Editor()
		{
			InitializeComponent();
            UseBreakpoint = true;
            WordWrap = WordWrapMode.None;
			references = new List<string>();
			Path = "CodeEditor\\";
			lastMark = -1;
			lastColor = Color.White;
            UseShowSelectText = false;
            _internal = false;
		}
        #region resolver create
        /// <summary>
        /// Only raises the flag that lets the Language setter load snippet folders, so it has to be
        /// called before Language is set.
        /// </summary>
        public void CreateDotNetProjectResolver() 
        {
            _internal = true;
        }
        #endregion
        

		#region Methods
		
		/// <summary>
		/// The two add-on kinds get new parser-based languages with auto-correct turned on. The
		/// listed kinds load a definition from resources, and any other value, such as Txt, falls
		/// back to the default language. Any exception also resets to the default language and
		/// skips the outlining line, so the earlier outlining mode stays in effect.
		/// </summary>
		private void LoadLanguageDefinition()
		{
			try
			{
			    switch (this.language)
			    {
			        case Types.Language.CSharpAddon:
			            ISyntaxLanguage csharplanguage = new CSharpSyntaxLanguage();
						editor.IsAutoCorrectEnabled = true;
			            editor.Document.Language = csharplanguage;
			            if (!string.IsNullOrWhiteSpace(projectId))
			            {
			                LanguageHelper.RegisterCacheForDotNetLanguage(editor, projectId);
			            }
			            break;
			        case Types.Language.VBAddon:
			            ISyntaxLanguage vblanguage = new VBSyntaxLanguage();
			            editor.IsAutoCorrectEnabled = true;
                        editor.Document.Language = vblanguage;
		                break;
                    case Types.Language.Assembly:
                    case Types.Language.BatchFile:
                    case Types.Language.C:
                    case Types.Language.Cpp:
                    case Types.Language.CSharp:
                    case Types.Language.Css:
                    case Types.Language.Html:
                    case Types.Language.IniFile:
                    case Types.Language.Java:
                    case Types.Language.JavaScript:
                    case Types.Language.Lua:
                    case Types.Language.Msil:
                    case Types.Language.Pascal:
                    case Types.Language.Perl:
                    case Types.Language.Php:
                    case Types.Language.PowerShell:
                    case Types.Language.Python:
                    case Types.Language.Rtf:
                    case Types.Language.SQL:
                    case Types.Language.VB:
                    case Types.Language.VBScript:
                    case Types.Language.Xaml:
                    case Types.Language.Xml:
						editor.Document.Language = LanguageHelper.LoadLanguageFromResources(this.language);
		                break;
				    default:
			            this.editor.Document.ResetLanguage();
			            break;
			    }

	            // Txt gets no outlining; every other language, including a reset one, gets
	            // automatic outlining.
	            editor.Document.OutliningMode = this.language == Types.Language.Txt ? OutliningMode.None : OutliningMode.Automatic;
			}
			catch(Exception)
			{
			    this.editor.Document.ResetLanguage();
            }
		}
		
		public void LoadTextFromFile(string path)
		{
			// Assigning an empty list afterwards goes through the setter, which removes every
			// breakpoint indicator left over from the previous text.
			editor.Document.LoadFile(path, Encoding.Default);
			Breakpoints = new List<int>();
		}
		public void LoadTextFromFile(string path, Encoding encoding)
		{
			editor.Document.LoadFile(path, encoding);
			Breakpoints = new List<int>();
		}
		
		/// <summary>
		/// A path is added only when the exact string is new and the file exists; two spellings of
		/// the same file both pass the check. Failures such as invalid path characters are shown in
		/// a message box instead of being thrown.
		/// </summary>
		public void AddReference(string path)
		{
			try
			{
				FileInfo fi = new FileInfo(path);
				if(!references.Contains(path) && fi.Exists)
				{
					references.Add(path);

					DotNetResolverCollector.AddExternalReference(projectId, path);
				}
			}
			catch(Exception ex)
			{
                MessageBox.Show(ex.Message);
            }
		}

        /// <summary>
        /// Quotes are stripped only for the existence check and for the resolver, which gets the
        /// full path. The list keeps the string as given: "\"lib\x.dll\"" is stored with its quotes
        /// while the resolver receives the absolute path of lib\x.dll. An exception stops the loop,
        /// keeping paths already added, and the message lists every input path on its own line.
        /// </summary>
        public void AddReference(IList<string> paths)
        {
            try
            {
                foreach (var path in paths)
                {
                    if (!references.Contains(path))
                    {
                        FileInfo fi = new FileInfo(path.Replace("\"", ""));
                        if (fi.Exists)
                        {
                            references.Add(path);

                            DotNetResolverCollector.AddExternalReference(projectId, fi.FullName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " | " + String.Join("\r\n", (new List<string>(paths)).ToArray()));
            }
        }

        #region offset
        public WordWrapMode WordWrap
		{
			get { return editor.WordWrapMode; }
			set { editor.WordWrapMode = value; }
		}
		#endregion

		#region Navigation methods
		
		/// <summary>
		/// Scrolls to the zero-based line and reports true. Returns false without scrolling when
		/// the index is not below the line count.
		/// </summary>
		public bool MoveToLine(int LineIndex)
		{
			bool result = false;
			
			if(editor.Document.CurrentSnapshot.Lines.Count > LineIndex)
			{
				editor.ActiveView.Scroller.ScrollTo(new TextViewScrollState(new ActiproSoftware.Text.TextPosition(LineIndex, 0)));
				result = true;
			}
			
			return result;
		}

        public void MoveToEnd()
        {
			editor.ActiveView.Scroller.ScrollToDocumentEnd();
        }

        /// <summary>
        /// Returns the zero-based index of every line whose text contains the string, using a
        /// case-sensitive ordinal match; an empty string matches every line.
        /// </summary>
        public List<int> FindLine(string text)
        {
            List<int> result = new List<int>();
            for(int i = 0; i < editor.Document.CurrentSnapshot.Lines.Count; ++i)
            {
                if (editor.Document.CurrentSnapshot.Lines[i].Text.Contains(text))
                    result.Add(i);
            }
            return result;
        }

        /// <summary>
        /// Has an effect only while the language is the C# add-on; for any other language the call
        /// does nothing.
        /// </summary>
        public void FragmentCode(string headerText, string footerText)
        {
            if (language == Types.Language.CSharpAddon)
                editor.Document.SetHeaderAndFooterText(headerText, footerText);
        }

        /// <summary>
        /// Both files are read in full before the document changes, so a missing footer file throws
        /// with the header left as it was.
        /// </summary>
        public void FragmentCodeFromFile(string path_header, string path_footer)
        {
            if (language == Types.Language.CSharpAddon)
            {
                string header = File.ReadAllText(path_header, Encoding.Default);
                string footer = File.ReadAllText(path_footer, Encoding.Default);
                editor.Document.SetHeaderAndFooterText(header, footer);
            }
        }

        public void GoToLine(int line)
        {
            if (line >= 0 || line <= editor.Document.CurrentSnapshot.Lines.Count)
            {
                int visibleRange = editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2;
                if (line - visibleRange > 0)
                {
                    line = line - visibleRange;
                }
                else line = 0;
                editor.ActiveView.Scroller.ScrollTo(new TextViewScrollState(new ActiproSoftware.Text.TextPosition(line, 0)));
            }
		}
		
		/// <summary>
		/// The line number is one-based; a number outside the document does nothing. The view
		/// scrolls to the centering position and then to the line itself. The shared
		/// "CustomIndicator" style is recoloured, and a new marked-text indicator is added over the
		/// whole line. Repeated calls add further indicators until CancelMarkText removes them.
		/// </summary>
		public void MarkText(int line, Color color)
		{
            if (line - 1 >= 0 && line - 1 < editor.Document.CurrentSnapshot.Lines.Count)
			{
                int visibleRange = editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2;
                if (line - 1 - visibleRange > 0)
                {
                    MoveToLine(line - 1 - visibleRange);
                }
                else MoveToLine(0);
                MoveToLine(line - 1);
                var textRange = new ActiproSoftware.Text.TextSnapshotRange(editor.Document.CurrentSnapshot, editor.Document.CurrentSnapshot.Lines[line - 1].TextRange);
                HighlightStylesHelper.SetColorsToStyle("CustomIndicator", color, null, null);
				MarkedTextIndicator mti = new MarkedTextIndicator();
				editor.Document.IndicatorManager.Add<MarkedTextIndicatorTagger, MarkedTextIndicator>(textRange, mti);
			}
		}

        public void MarkText(int line, int start, int length)
        {
            if (line - 1 >= 0 && line - 1 < editor.Document.CurrentSnapshot.Lines.Count)
            {
                int visibleRange = editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2;
                if (line - 1 - visibleRange > 0)
                {
                    MoveToLine(line - 1 - visibleRange);
                }
                else MoveToLine(0);

                editor.Document.IndicatorManager.CurrentStatement.Clear();
                TextRange textRange = new ActiproSoftware.Text.TextRange(editor.Document.CurrentSnapshot.Lines[line - 1].TextRange.StartOffset + start - 1, editor.Document.CurrentSnapshot.Lines[line - 1].TextRange.StartOffset + start - 1 + length);
                var textRangeSnapshot = new ActiproSoftware.Text.TextSnapshotRange(editor.Document.CurrentSnapshot, textRange);
                editor.Document.IndicatorManager.CurrentStatement.SetInstance(textRangeSnapshot);
            }
        }

        /// <summary>
        /// Removes every marked-text indicator and the current-statement indicator, undoing both
        /// MarkText overloads.
        /// </summary>
        public void CancelMarkText()
        {
            editor.Document.IndicatorManager.Clear<MarkedTextIndicatorTagger, MarkedTextIndicator>();
            editor.Document.IndicatorManager.CurrentStatement.Clear();
        }
        #region select text

        /// <summary>
        /// Takes a one-based line, scrolls it toward mid-view like GoToLine, then selects from its
        /// first non-blank character to its end.
        /// </summary>
        public void SelectText(int line)
        {
            int visibleRange = editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2;
            if (line - 1 - visibleRange > 0)
            {
                MoveToLine(line - 1 - visibleRange);
            }
            else MoveToLine(0);
            editor.ActiveView.Selection.CaretOffset = editor.Document.CurrentSnapshot.Lines[line - 1].StartOffset;
            editor.ActiveView.Selection.MoveToLineStartAfterIndentation();
            editor.ActiveView.Selection.SelectToLineEnd();
        }

        /// <summary>
        /// Block-selects length characters starting at the one-based column of the one-based line,
        /// without scrolling.
        /// </summary>
        public void SelectText(int line, int start, int length)
        {
            editor.ActiveView.Selection.SelectRange(editor.Document.CurrentSnapshot.Lines[line - 1].StartOffset + start - 1, length, SelectionModes.Block);
        }

        /// <summary>
        /// startOffset is an absolute document offset. The containing line is looked up and
        /// scrolled toward mid-view unless it is the first line, then the range is block-selected.
        /// </summary>
        public void SelectText(int startOffset, int length)
        {
            int line = editor.Document.CurrentSnapshot.Lines.IndexOf(startOffset);
            int visibleRange = editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2;
            if (line > 0)
            {
                if (line - 1 - visibleRange > 0)
                {
                    MoveToLine(line - 1 - visibleRange);
                }
                else MoveToLine(0);
            }

            editor.ActiveView.Selection.SelectRange(startOffset, length, SelectionModes.Block);
        }
        #endregion
		#endregion
		
		#endregion
		#region Context menu operations
		

        public void Indent()
		{
			editor.ActiveView.ExecuteEditAction(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands.Indent);
		}
		
		public void Outdent()
		{
			editor.ActiveView.ExecuteEditAction(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands.Outdent);
		}
		
		public void CommentLines()
		{
			editor.ActiveView.ExecuteEditAction(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands.CommentLines);
		}
		
		public void UncommentLines()
		{
			editor.ActiveView.ExecuteEditAction(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands.UncommentLines);
		}
		
		public void ToggleBookmark()
		{
			// Toggles the bookmark on the line that holds the selection's end.
			editor.Document.IndicatorManager.Bookmarks.Toggle(editor.ActiveView.Selection.EndSnapshotOffset.Line);
		}
		
		public void DeleteAllBookmark()
		{
			editor.Document.IndicatorManager.Bookmarks.Clear();
		}
		
		public void GoToNextBookmark()
		{
			GoToBookmark(true);
		}
		
		public void GoToPreviousBookmark()
		{
			GoToBookmark(false);
		}
		
		public void CutSelection()
		{
			editor.ActiveView.CutToClipboard();
		}
		
		/// <summary>
		/// The search starts from the selection end's line, wraps past either end of the document
		/// and skips disabled bookmarks. A hit moves the caret to the bookmark's start, translated
		/// to the current snapshot; with no bookmarks nothing changes.
		/// </summary>
		public void GoToBookmark(bool searchDown)
		{
			TagSearchOptions<BookmarkIndicatorTag> searchOptions = new TagSearchOptions<BookmarkIndicatorTag>();
			searchOptions.CanWrap = true;
			searchOptions.SearchUp = !searchDown;
			searchOptions.Filter = delegate(ActiproSoftware.Text.Tagging.TagVersionRange<BookmarkIndicatorTag> tr) { return tr.Tag.IsEnabled; };
			ActiproSoftware.Text.Tagging.TagVersionRange<BookmarkIndicatorTag> tvrFind = editor.Document.IndicatorManager.Bookmarks.FindNext(editor.ActiveView.Selection.EndSnapshotOffset.Line, searchOptions);
			if (tvrFind != null)
                editor.ActiveView.Selection.CaretOffset = tvrFind.VersionRange.Translate(editor.ActiveView.CurrentSnapshot).StartOffset;
		}

		public void CopySelection()
		{
			editor.ActiveView.CopyToClipboard();
		}
		
		public void PasteSelection()
		{
			editor.ActiveView.PasteFromClipboard();
		}
		
		public void DeleteSelection()
		{
			editor.ActiveView.DeleteSelectedText(ActiproSoftware.Text.TextChangeTypes.Delete);
		}
		
		/// <summary>
		/// The history checks make Undo and Redo do nothing when there is no step to apply.
		/// </summary>
		public void Undo()
		{
			if(editor.Document.UndoHistory.CanUndo)
			    editor.Document.UndoHistory.Undo();
		}
		
		public void Redo()
		{
			if(editor.Document.UndoHistory.CanRedo)
			    editor.Document.UndoHistory.Redo();
		}

        #endregion

        #region Events
		
		/// <summary>
		/// Only clicks in a view margin other than the "Indicator" margin, such as the line-number
		/// margin, toggle a breakpoint. With no selection the clicked line's non-blank content is
		/// selected, and lines starting with "//" get no breakpoint. A blank line leaves an empty
		/// selection, which is still toggled. An existing selection becomes the breakpoint range
		/// while the list records the clicked line.
		/// </summary>
		private void EditorCS_ViewMouseDown(object sender, MouseEventArgs e)
		{
			if (UseBreakpoint)
			{
                var hitTest = editor.HitTest(e.Location);
                if (hitTest.Type == HitTestResultType.ViewMargin && hitTest.ViewMargin.Key != "Indicator")
				{
					// The zero-based document line is stored in Breakpoints, as the setter and the
					// rebuild after edits take it.
					int line = hitTest.Position.Line;

				    GoToLine(hitTest.Position.Line);
				    if (editor.ActiveView.Selection.Length == 0)
				    {
				        editor.ActiveView.Selection.MoveToLineStartAfterIndentation();
				        editor.ActiveView.Selection.SelectToLineEnd();
				        if (editor.ActiveView.Selection.Length != 0 && editor.ActiveView.SelectedText.StartsWith("//"))
				        {
				            editor.ActiveView.Selection.EndOffset = editor.ActiveView.Selection.StartOffset;
				            return;
				        }
				    }
				    editor.Document.IndicatorManager.Breakpoints.Toggle(editor.ActiveView.Selection.SnapshotRange);
					// The list can be null after the setter received null, so it is recreated
					// before Add or Remove.
					if (Breakpoints == null) _breakpoints = new List<int>();
					if (Breakpoints.Contains(line) == false) Breakpoints.Add(line);
					else Breakpoints.Remove(line);

					editor.ActiveView.Selection.EndOffset = editor.ActiveView.Selection.StartOffset;

				}
			}
		}
		#endregion

		#region Variables
        public delegate void SelectTexEventHandle(Editor sender, SelectTextEventAgrs e);

        /// <summary>
        /// Raised from mouse moves with the word under the pointer, its location and the
        /// VariableInfo tree for a handler to fill and show.
        /// </summary>
        public event SelectTexEventHandle OnSelectText;
        
        private Language language;
		private int lastMark;
		private Color lastColor;

        /// <summary>
        /// Set only by CreateDotNetProjectResolver; while it is false the Language setter loads no
        /// snippet folders.
        /// </summary>
        private bool _internal;


        /// <summary>
        /// Fires when LoadLanguageDefinition installs a language. For a .NET language keyed "C#",
        /// it registers a provider whose root is the folder the Language setter loaded just before.
        /// </summary>
        private void Editor_DocumentLanguageChanged(object sender, EditorDocumentLanguageChangedEventArgs e)
        {
            if (e.NewValue is DotNetSyntaxLanguageBase && e.NewValue.Key == "C#")
            {
                CodeSnippetFolder snippetFolder = e.NewValue.Key == "C#" ? _cSharpCodeSnippetFolder : _vbCodeSnippetFolder;
                e.NewValue.RegisterService<CodeSnippetProvider>(new CodeSnippetProvider {RootFolder = snippetFolder});
            }
        }

        #endregion

        #region Var Info

        /// <summary>
        /// The tree is hidden on every move, so a handler has to show it again for each word. The
        /// pointer is mapped to the closest position and its offset, and the word there is reported
        /// only when it is non-empty and contains no space.
        /// </summary>
        private void TextEditor_MouseMove(object sender, MouseEventArgs e)
        {
            VariableInfo.Visible = false;
            if (!UseShowSelectText) return;
            TextPosition position = editor.ActiveView.LocationToPosition(e.Location, LocationToPositionAlgorithm.Closest);
            int charIndex = editor.ActiveView.PositionToOffset(position);

            if (charIndex != -1)
            {
                string selectText = editor.Document.CurrentSnapshot.GetWordText(charIndex);

                if (!string.IsNullOrEmpty(selectText) && !selectText.Contains(" "))
                {
                    OnSelectText?.Invoke(this, new SelectTextEventAgrs(selectText, e.Location, VariableInfo));
                }
            }
        }
        #endregion

        #region _breakpoints update
        private void TextEditor_TextChanged(object sender, EventArgs e)
        {
            if (_breakpoints == null) _breakpoints = new List<int>();
            Breakpoints.Clear();
            foreach (var tr in editor.Document.IndicatorManager.Breakpoints.GetInstances())
            {
                var trTranslate = tr.VersionRange.Translate(editor.Document.CurrentSnapshot);
                Breakpoints.Add(trTranslate.StartLine.Index);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when called from Dispose() rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the editor to fill the control and a hidden two-column tree whose rows nest
        /// through Id and ParentId, and wires the four handlers. VariableInfo is added first so it
        /// sits above the editor when shown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            EditorDocument editorDocument1 = new EditorDocument();
            editor = new ZSyntaxEditor();
            VariableInfo = new DevExpress.XtraTreeList.TreeList();
            _varName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            _varValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            cSharpSyntaxLanguage1 = new CSharpSyntaxLanguage();
            ((ISupportInitialize)VariableInfo).BeginInit();
            SuspendLayout();
            // 
            // editor
            // 
            editor.AllowDrop = true;
            editor.IsDelimiterHighlightingEnabled = true;
            editor.Dock = DockStyle.Fill;
            editor.Document = editorDocument1;
            editor.IsLineNumberMarginVisible = true;
            editor.Location = new Point(0, 0);
            editor.Name = "textEditor";
            editor.Size = new Size(447, 354);
            editor.TabIndex = 1;
            editor.DocumentLanguageChanged += new EventHandler<EditorDocumentLanguageChangedEventArgs>(Editor_DocumentLanguageChanged);
            editor.MouseDown += new MouseEventHandler(EditorCS_ViewMouseDown);
            editor.TextChanged += new EventHandler(TextEditor_TextChanged);
            editor.MouseMove += new MouseEventHandler(TextEditor_MouseMove);
            // 
            // VariableInfo
            // 
            VariableInfo.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { _varName, _varValue });
            VariableInfo.KeyFieldName = "Id";
            VariableInfo.Location = new Point(0, 221);
            VariableInfo.Name = "VariableInfo";
            VariableInfo.OptionsView.AutoCalcPreviewLineCount = true;
            VariableInfo.OptionsView.ShowColumns = false;
            VariableInfo.OptionsView.ShowIndicator = false;
            VariableInfo.ParentFieldName = "ParentId";
            VariableInfo.Size = new Size(447, 133);
            VariableInfo.TabIndex = 4;
            VariableInfo.Visible = false;
            // 
            // _varName
            // 
            _varName.Caption = CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.имя;
            _varName.FieldName = "Name";
            _varName.Name = "_varName";
            _varName.OptionsColumn.ReadOnly = true;
            _varName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            _varName.Visible = true;
            _varName.VisibleIndex = 0;
            // 
            // _varValue
            // 
            _varValue.Caption = CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.значение;
            _varValue.FieldName = "Value";
            _varValue.Name = "_varValue";
            _varValue.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            _varValue.Visible = true;
            _varValue.VisibleIndex = 1;
            // 
            // Editor
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(VariableInfo);
            Controls.Add(editor);
            Name = "Editor";
            Size = new Size(447, 354);
            ((ISupportInitialize)VariableInfo).EndInit();
            ResumeLayout(false);
        }
    }
}
