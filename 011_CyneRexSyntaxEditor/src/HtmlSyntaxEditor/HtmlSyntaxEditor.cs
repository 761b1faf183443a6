/*
 * Wraps a ZSyntaxEditor in a DevExpress user control and exposes file, text, language, read-only
 * and word-wrap settings over the editor's document. Setting Language picks a syntax language and
 * outlining mode; setting FileName loads the file at once. The first inserted text that contains a
 * line break fixes the line terminator that the Text getter uses, while saving always writes CRLF.
 * The editor's own context menu is turned off, and each right-click builds a fresh popup from six
 * standard edit commands plus caller-added items. Those items and their icons in imageCollection
 * must stay in step, because each item refers to its icon by index.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Languages.VB.Implementation;
using ActiproSoftware.Text.Searching;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using CyneRex.SyntaxEditor.Types;
using ActiproSoftware.Text.Languages.CSharp.Implementation;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Collections.Generic;
using static CyneRex.SyntaxEditor.HtmlSyntaxEditor.Forms.FindForm;
using CyneRex.SyntaxEditor.HtmlSyntaxEditor.Forms;
using CyneRex.SyntaxEditor.Properties;
using CyneRex.SyntaxEditor.MacrosEditor;
using CyneRex.SyntaxEditor.Helpers;

namespace CyneRex.SyntaxEditor.HtmlSyntaxEditor
{
    public partial class HtmlSyntaxEditor : XtraUserControl
    {
        /// <summary>
        /// Raised on each right-click after the old menu links are cleared but before any item is
        /// built, so handlers can still change PopUpItems for this showing.
        /// </summary>
        public event EventHandler<EventArgs> BeforePopUpShown;
        /// <summary>
        /// Caller-added menu entries, each with the position it should take among the menu links
        /// when the popup is built.
        /// </summary>
        public List<PopUpItem> PopUpItems { get; private set; }
        /// <summary>
        /// Once true, the terminator is never detected again, even if later text uses a different
        /// line break.
        /// </summary>
        private bool lineTerminatorWasSet;
        private LineTerminator lineTerminator;
        private Types.Language language;

        [Bindable(true)]
        [Category("Основной редактор")]
        public ZSyntaxEditor SyntaxEditor
        {
            // Renames the inner control to "SyntaxEditor" on every read, then returns it.
            get
            {
                editor.Name = "SyntaxEditor";
                return editor;
            }
        }

        public Types.Language Language
        {
            get
            {
                return language;
            }
            set
            {
                // The field is stored before loading because LoadLanguageDefinition reads the
                // field, not the value.
                language = value;
                LoadLanguageDefinition();
            }
        }

        public string Path { get; set; }

        public bool ReadOnly
        {
            get
            {
                return editor.Document.IsReadOnly;
            }
            set
            {
                editor.Document.IsReadOnly = value;
            }
        }

        public string FileName
        {
            get
            {
                return editor.Document.FileName;
            }
            // A null name only clears the document's file name; any other value loads that file
            // with Encoding.Default straight away.
            set
            {
                editor.Document.FileName = value;
                if (value != null)
                    LoadTextFromFile(value);
            }
        }

        public string Text
        {
            get
            {
                // Joins lines with the detected terminator, which is CRLF until an inserted line
                // break says otherwise.
                return editor.Document.CurrentSnapshot.GetText(lineTerminator);
            }
            set
            {
                editor.Document.SetText(value);
            }
        }

        public bool WordWrap
        {
            // The setter only chooses Word or None, but the getter also reports Character mode, if
            // set on the editor directly, as true.
            set { editor.WordWrapMode = value ? WordWrapMode.Word : WordWrapMode.None; }
            get
            {
                switch (editor.WordWrapMode)
                {
                    case WordWrapMode.None:
                        return false;
                    case WordWrapMode.Character:
                        return true;
                    case WordWrapMode.Word:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public HtmlSyntaxEditor()
        {
            InitializeComponent();
            WordWrap = false;
            // The built-in menu is off so that Editor_MouseUp can show the DevExpress popup
            // instead.
            editor.IsDefaultContextMenuEnabled = false;
            editor.IsSearchResultHighlightingEnabled = true;
            PopUpItems = new List<PopUpItem>();
            lineTerminatorWasSet = false;
            lineTerminator = LineTerminator.CarriageReturnNewline;
        }

        private void LoadLanguageDefinition()
        {
            try
            {
                // The two add-on languages switch autocorrect on; the other branches leave
                // autocorrect as it was.
                switch (language)
                {
                    case Types.Language.CSharpAddon:
                        ISyntaxLanguage csharpLanguage = new CSharpSyntaxLanguage();
                        editor.IsAutoCorrectEnabled = true;
                        editor.Document.Language = csharpLanguage;
                        break;
                    case Types.Language.VBAddon:
                        ISyntaxLanguage vbLanguage = new VBSyntaxLanguage();
                        editor.IsAutoCorrectEnabled = true;
                        editor.Document.Language = vbLanguage;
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
                        // Every other listed language is read from embedded resources by the
                        // language helper.
                        editor.Document.Language = LanguageHelper.LoadLanguageFromResources(language);
                        break;
                    default:
                        ((EditorDocument)editor.Document).ResetLanguage();
                        break;
                }
                // Outlining is off only for Language.None; every other value, including one that
                // falls to the default branch, gets automatic outlining.
                editor.Document.OutliningMode = language == Types.Language.None ? OutliningMode.None : OutliningMode.Automatic;
            }
            catch (Exception)
            {
                ((EditorDocument)editor.Document).ResetLanguage();
            }
        }

        public void SetFindForm(FindForm findForm)
        {
            // A null form is ignored, and highlighted results keep their current options.
            if (findForm != null)
                editor.ActiveView.HighlightedResultSearchOptions = findForm.Options;
        }

        public void LoadTextFromFile(string path)
        { editor.Document.LoadFile(path, Encoding.Default); }

        public void LoadTextFromFile(string path, Encoding encoding)
        { editor.Document.LoadFile(path, encoding); }

        public void SaveToFile(string path)
        {
            // Always writes CRLF, whatever terminator was detected on input, and clears IsModified
            // so the document counts as saved.
            editor.Document.SaveFile(path, LineTerminator.CarriageReturnNewline);
            editor.Document.IsModified = false;
        }

        public void SaveToFile(string path, Encoding encoding)
        {
            editor.Document.SaveFile(path, encoding, LineTerminator.CarriageReturnNewline);
            editor.Document.IsModified = false;
        }

        public bool MoveToLine(int LineIndex)
        {
            bool success = false;
            // LineIndex is zero-based: with 10 lines, index 9 scrolls to the last line and index
            // 10 returns false without scrolling.
            if (editor.Document.CurrentSnapshot.Lines.Count > LineIndex)
            {
                editor.ActiveView.Scroller.ScrollTo(new TextViewScrollState(new TextPosition(LineIndex, 0)));
                success = true;
            }
            return success;
        }

        public void MoveToEnd()
        {
            editor.ActiveView.Scroller.ScrollToDocumentEnd();
        }

        public void FindText(object eOptions)
        {
            // Anything that is not an EditorSearchOptions is silently ignored.
            EditorSearchOptions options = eOptions as EditorSearchOptions;
            if (options != null)
            {
                ISearchResultSet findres;
                try
                {
                    // A failing search, for example from a malformed pattern, is shown to the user
                    // and ends the call without a result.
                    findres = editor.ActiveView.Searcher.FindNext(options);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, CyneRex_SyntaxEditorStringResources.ошибка_поиска, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (findres.Results.Count == 0)
                {
                    XtraMessageBox.Show(CyneRex_SyntaxEditorStringResources.совпадений_не_найдено_, CyneRex_SyntaxEditorStringResources.поиск, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Focus comes back to the control after the message box so the user can keep
                    // typing.
                    Focus();
                }
            }
        }

        public string GetSelectedText()
        {
            if (editor.ActiveView != null)
            {
                return editor.ActiveView.SelectedText;
            }
            // An empty string stands for no active view as well as for an empty selection.
            return string.Empty;
        }

        public BarItem AddItemToPopUp(string name, Image image, int number, bool hasChildren)
        {
            BarItem item;
            // Added images go after the six built-in menu icons, and the index returned here
            // becomes the item's ImageIndex.
            int imageId = imageCollection.Images.Add(image);
            if (hasChildren)
            {
                item = new BarSubItem(barManager, name, imageId);
                // Both branches record the item with true and with number as its wanted position
                // in the menu.
                PopUpItems.Add(new PopUpItem(item, number, true));
            }
            else
            {
                item = new BarButtonItem(barManager, name, imageId);
                PopUpItems.Add(new PopUpItem(item, number, true));
            }
            return item;
        }

        public void RemovePopUpItemAt(int index)
        {
            if ((index < PopUpItems.Count) && (index >= 0))
            {
                PopUpItem popUpItem = PopUpItems[index];
                // The item's icon is removed, and every icon after it moves down one slot; for
                // example, with items on icons 6, 7 and 8, removing the one on 7 moves the last
                // item to 7.
                imageCollection.Images.RemoveAt(popUpItem.Control.ImageIndex);
                foreach (PopUpItem item in PopUpItems)
                {
                    if (item.Control.ImageIndex > popUpItem.Control.ImageIndex) item.Control.ImageIndex--;
                }
                PopUpItems.Remove(popUpItem);
            }
        }

        public void ClearPopUpItems()
        {
            // Runs from the end because each removal shifts later entries of PopUpItems down by
            // one.
            for (int i = PopUpItems.Count - 1; i >= 0; i--)
            {
                RemovePopUpItemAt(i);
            }
        }

        private void Editor_DocumentPreTextChanging(object sender, EditorSnapshotChangingEventArgs e)
        {
            if (!lineTerminatorWasSet)
            {
                // Only inserted text counts; deletions never set the terminator.
                foreach (var operation in e.TextChange.Operations.Where(o => o.HasInsertion))
                {
                    // CRLF is tested first because a CRLF string also contains "\n"; for example,
                    // pasting "a\r\nb" picks CRLF, while typing Enter that inserts "\n" picks
                    // Newline.
                    if (operation.InsertedText.Contains("\r\n"))
                    {
                        lineTerminator = LineTerminator.CarriageReturnNewline;
                        lineTerminatorWasSet = true;
                        return;
                    }
                    else if (operation.InsertedText.Contains("\n"))
                    {
                        lineTerminator = LineTerminator.Newline;
                        lineTerminatorWasSet = true;
                        return;
                    }
                }
            }
        }

        #region popUpMenu
        private void Editor_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Cut and Copy are enabled only when the selection is non-empty.
                bool selected = editor.ActiveView.Selection.TextRange.Length != 0;
                popupMenu.ClearLinks();
                BeforePopUpShown?.Invoke(this, new EventArgs());
                BarItem item;
                // The last argument is the icon index in imageCollection, so the six standard
                // items use icons 0 to 5: undo, redo, cut, copy, paste and delete.
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.отменить, 0);
                item.Enabled = editor.Document.UndoHistory.CanUndo;
                item.ItemClick += new ItemClickEventHandler(UndoClick);
                popupMenu.AddItem(item);

                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.повторить, 1);
                item.Enabled = editor.Document.UndoHistory.CanRedo;
                item.ItemClick += new ItemClickEventHandler(RedoClick);
                popupMenu.AddItem(item);

                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.вырезать, 2);
                item.Enabled = selected;
                item.ItemClick += new ItemClickEventHandler(CutClick);
                popupMenu.AddItem(item);

                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.копировать, 3);
                item.Enabled = selected;
                item.ItemClick += new ItemClickEventHandler(CopyClick);
                popupMenu.AddItem(item);

                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.вставить, 4);
                item.Enabled = true;
                item.ItemClick += new ItemClickEventHandler(PasteClick);
                popupMenu.AddItem(item);

                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.удалить, 5);
                item.Enabled = true;
                item.ItemClick += new ItemClickEventHandler(DeleteClick);
                popupMenu.AddItem(item);

                // Items are inserted in list order, so an earlier insert shifts the positions
                // after it: an item with Index 0 goes on top of Undo, and one with Index 10 is
                // appended because only seven links exist by then.
                foreach (PopUpItem popUpItem in PopUpItems)
                {
                    if (popUpItem.Index < popupMenu.ItemLinks.Count)
                    {
                        popupMenu.ItemLinks.Insert(popUpItem.Index, popUpItem.Control);
                    }
                    else
                    {
                        popupMenu.ItemLinks.Add(popUpItem.Control);
                    }
                }
                // Shown at the mouse position in screen coordinates, not at the point given in the
                // event.
                popupMenu.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }


        void UndoClick(object sender, ItemClickEventArgs e)
        {
            // Checked again at click time in case the history changed after the menu was built.
            if (editor.Document.UndoHistory.CanUndo)
                editor.Document.UndoHistory.Undo();
        }

        void RedoClick(object sender, ItemClickEventArgs e)
        {
            if (editor.Document.UndoHistory.CanRedo)
                editor.Document.UndoHistory.Redo();
        }

        void CutClick(object sender, ItemClickEventArgs e)
        {
            editor.ActiveView.CutToClipboard();
        }

        void CopyClick(object sender, ItemClickEventArgs e)
        {
            editor.ActiveView.CopyToClipboard();
        }

        void PasteClick(object sender, ItemClickEventArgs e)
        {
            editor.ActiveView.PasteFromClipboard();
        }

        void DeleteClick(object sender, ItemClickEventArgs e)
        {
            // Runs the editor's own Delete command, so its effect with and without a selection is
            // whatever that command does.
            editor.ActiveView.ExecuteEditAction(EditorCommands.Delete);
        }
        #endregion
    }
}
