/*
 * A WinForms user control that hosts a syntax editor and, at run time, gives it a
 * MacrosSyntaxLanguage when Language is MacrosAddon. It forwards the language's member-list
 * requests to the OnGetMemberList event. Most properties pass straight through to the editor, its
 * document or its active view. UseKeys and UseAndroidKeys are stored on the language object, so
 * they only take effect once Language has created it; the constructor does this. In a process
 * named devenv, the constructor swaps the child controls for a DevExpress MemoEdit and does none
 * of the editor setup.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
using CyneRex.SyntaxEditor.Macros;
using CyneRex.SyntaxEditor.Renderer;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyneRex.SyntaxEditor.MacrosEditor
{
    public partial class MacrosEditor : XtraUserControlToolTipable
    {
        #region Private Fields

        /// <summary>
        /// Last value assigned through Language, held so LoadLanguageDefinition can choose the
        /// language and the outlining mode.
        /// </summary>
        CyneRex.SyntaxEditor.Types.Language _language;
        /// <summary>
        /// Created only when Language is set to MacrosAddon. It is not cleared when Language later
        /// changes, so UseKeys and UseAndroidKeys keep reading and writing it.
        /// </summary>
        MacrosSyntaxLanguage _macrosSyntaxLanguage;

        #endregion

        #region Public Events

        /// <summary>
        /// Occurs when the user needs to get members for auto-complete list
        /// </summary>
        public event GetMemberList OnGetMemberList;


        /// <summary>
        /// Static, so one subscription receives right-button mouse-ups from every MacrosEditor
        /// instance; the sender identifies which one.
        /// </summary>
        public static event EventHandler NeedContextMenu;
        #endregion

        #region Public Methods

        /// <summary>
        /// Declared without override, so it hides the inherited DesignMode. It is true whenever the
        /// current process is named devenv, even outside a designer, and it queries the process on
        /// every read.
        /// </summary>
        public bool DesignMode
        {
            get { return System.Diagnostics.Process.GetCurrentProcess().ProcessName == "devenv"; }
        }
        #endregion

        #region Designer properties

        [Category("Основной редактор")]
        [Bindable(true)]
        public ZSyntaxEditor SyntaxEditor
        {
            get
            {
                // The editor is renamed on every read of this property, not just once.
                editor.Name = "SyntaxEditor";
                return editor;
            }
        }

        [Category("Настройки")]
        [DefaultValue("")]
        [Bindable(true)]
        public CyneRex.SyntaxEditor.Types.Language Language
        {
            get { return _language; }
            set
            {
                // The value is stored before LoadLanguageDefinition runs, because that method
                // reads _language rather than a parameter.
                _language = value;
                LoadLanguageDefinition();
            }
        }

        [Category("Настройки")]
        [Bindable(true)]
        [DefaultValue("False")]
        public bool UseKeys
        {
            get { return _macrosSyntaxLanguage == null ? false : _macrosSyntaxLanguage.UseKeys; }
            // Like UseAndroidKeys, the value is ignored until Language has produced a
            // MacrosSyntaxLanguage.
            set
            {
                if (_macrosSyntaxLanguage == null)
                    return;
                _macrosSyntaxLanguage.UseKeys = value;
                // Focus returns to the editor after the language's key handling changes.
                editor.Focus();
            }
        }

        [Category("Настройки")]
        [Bindable(true)]
        [DefaultValue("False")]
        public bool UseAndroidKeys
        {
            get { return _macrosSyntaxLanguage == null ? false : _macrosSyntaxLanguage.UseAndroidKeys; }
            set
            {
                if (_macrosSyntaxLanguage == null)
                    return;
                _macrosSyntaxLanguage.UseAndroidKeys = value;
                editor.Focus();
            }
        }

        [Category("Настройки")]
        [Bindable(true)]
        [DefaultValue("True")]
        public bool Multiline
        {
            get { return editor.IsMultiLine; }
            set
            {
                // Multi-line: the editor first takes the control's current size, then docks to
                // fill it.
                if (value)
                {
                    editor.IsMultiLine = true;
                    editor.Size = Size;
                    editor.Dock = DockStyle.Fill;
                }
                else
                {
                    editor.IsMultiLine = false;
                    // Single-line: the control instead adopts the editor's current size before
                    // docking, and Macros_Resize reapplies this after later resizes.
                    Size = new Size(editor.Size.Width, editor.Size.Height);
                    editor.Dock = DockStyle.Fill;
                }
            }
        }

        [Category("Настройки")]
        [Bindable(true)]
        [DefaultValue("False")]
        public bool ReadOnly
        {
            get { return editor.Document.IsReadOnly; }
            set { editor.Document.IsReadOnly = value; }
        }

        [Category("Настройки")]
        [Bindable(true)]
        [DefaultValue("WordWrapType.None")]
        public CyneRex.SyntaxEditor.Types.EditorWordWrap WordWrap
        {
            get { return editor.WordWrap; }
            set { editor.WordWrap = value; }
        }


        [Category("Настройки")]
        [DefaultValue("")]
        [Bindable(true)]
        public string FileName
        {
            get { return editor.Document.FileName; }
            set
            {
                editor.Document.FileName = value;
                // Only a non-null name triggers loading, using the system default encoding; a null
                // value just clears the document's file name.
                if (value != null)
                    LoadTextFromFile(value);
            }
        }

        [Category("Документ")]
        [Bindable(true)]
        [DefaultValue("")]
        public string Text
        {
            get { return editor.Document.CurrentSnapshot.Text; }
            set { editor.Document.SetText(value); }
        }

        [Category("Документ")]
        [Bindable(true)]
        [DefaultValue("")]
        public string HeaderText
        {
            get { return editor.Document.CurrentSnapshot.HeaderText; }
            set
            {
                // The footer is reread from the current snapshot so that only the header changes.
                editor.Document.SetHeaderAndFooterText(value, editor.Document.CurrentSnapshot.FooterText);
            }
        }

        [Category("Документ")]
        [Bindable(true)]
        [DefaultValue("")]
        public string FooterText
        {
            get { return editor.Document.CurrentSnapshot.FooterText; }
            set
            {
                editor.Document.SetHeaderAndFooterText(editor.Document.CurrentSnapshot.HeaderText, value);
            }
        }

        #endregion

        #region Public Properties

        public bool CanRedo { get { return editor.Document.UndoHistory.CanRedo; } }

        public bool CanUndo { get { return editor.Document.UndoHistory.CanUndo; } }

        /// <summary>
        /// Copying and cutting are reported possible only while the selection is non-empty.
        /// </summary>
        public bool CanCopy { get { return editor.ActiveView.Selection.TextRange.Length != 0; } }

        public bool CanCut { get { return editor.ActiveView.Selection.TextRange.Length != 0; } }

        /// <summary>
        /// Both of these return true regardless of clipboard contents or selection.
        /// </summary>
        public bool CanPaste { get { return true; } }

        public bool CanDelate { get { return true; } }
        #endregion

        #region Designer properties - Placeholder

        [Category("Placeholder")]
        [DefaultValue("")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [Bindable(true)]
        public string Placeholder
        {
            get { return editor.Placeholder; }
            set { editor.Placeholder = value; }
        }

        [Category("Placeholder")]
        [DefaultValue(null)]
        [Bindable(true)]
        public Font PlaceholderFont
        {
            get { return editor.PlaceholderFont; }
            set { editor.PlaceholderFont = value; }
        }

        [Category("Placeholder")]
        [DefaultValue(false)]
        [Bindable(true)]
        public bool PlaceholderElipsis
        {
            get { return editor.PlaceholderElipsis; }
            set { editor.PlaceholderElipsis = value; }
        }

        [Description("Отступы для placeholder'а")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Placeholder")]
        public Padding PlaceholderPadding
        {
            get { return editor.PlaceholderPadding; }
            set { editor.PlaceholderPadding = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Instantiates a new instance of <b>MacrosEditor</b>.
        /// </summary>
        public MacrosEditor()
        {
            InitializeComponent();

            // The devenv branch discards the controls set up by InitializeComponent and shows a
            // borderless-scroll MemoEdit in their place. None of the editor settings below are
            // applied there.
            if (DesignMode)
            {
                Controls.Clear();

                MemoEdit memoEdit = new MemoEdit();
                memoEdit.Properties.ScrollBars = ScrollBars.None;
                Controls.Add(memoEdit);

                memoEdit.Dock = DockStyle.Fill;
                ToolTipController.DefaultController.AddClientControl(memoEdit, this);
            }
            else
            {
                // The order matters: Language must run before Multiline and the scroll-bar
                // settings so the document already has its language when the view is configured.
                editor.Renderer = new ZenvalorRenderer(false);

                WordWrap = CyneRex.SyntaxEditor.Types.EditorWordWrap.None;

                Language = CyneRex.SyntaxEditor.Types.Language.MacrosAddon;
                // The editor's built-in context menu is turned off; right-click is reported
                // through NeedContextMenu instead.
                editor.IsDefaultContextMenuEnabled = false;
                
                editor.GotFocus += new EventHandler(Macros_GotFocus);

                Multiline = true;

                editor.HorizontalScrollBarVisibility = CyneRex.SyntaxEditor.Types.EditorScrollBarVisibility.Auto;
                editor.VerticalScrollBarVisibility = CyneRex.SyntaxEditor.Types.EditorScrollBarVisibility.Auto;

                ToolTipController.DefaultController.AddClientControl(editor, this);
            }
        }
        #endregion

        #region Private methods
        void LoadLanguageDefinition()
        {
            // Any exception while building or attaching the language falls back to the default
            // document language. _macrosSyntaxLanguage may still hold the object created before
            // the failure.
            try
            {
                // Only MacrosAddon gets a custom language, wired with the control's image list and
                // its member-list callback. Any other value resets the document to the editor's
                // default language.
                if (_language == CyneRex.SyntaxEditor.Types.Language.MacrosAddon)
                {
                    _macrosSyntaxLanguage = new MacrosSyntaxLanguage(imageList);
                    _macrosSyntaxLanguage.OnGetMemberList += GetMemberList;
                    editor.Document.Language = _macrosSyntaxLanguage;
                    editor.IsAutoCorrectEnabled = true;
                }
                else
                {
                    ((EditorDocument)editor.Document).ResetLanguage();
                }
                // Outlining is off only for the enum's default value. Every other language,
                // including ones reset above, gets automatic outlining.
                editor.Document.OutliningMode = _language == default(CyneRex.SyntaxEditor.Types.Language) ? OutliningMode.None : OutliningMode.Automatic;
            }
            catch (Exception)
            {
                ((EditorDocument)editor.Document).ResetLanguage();
            }
        }
        #endregion

        #region Public Methods

        public void LoadTextFromFile(string path)
        {
            // Reads the file with System.Text.Encoding.Default, as the FileName setter does; use
            // the other overload for a specific encoding.
            editor.Document.LoadFile(path, System.Text.Encoding.Default);
        }

        public void LoadTextFromFile(string path, System.Text.Encoding encoding)
        {
            editor.Document.LoadFile(path, encoding);
        }
        public void InsertToCaret(string insertText)
        {
            // With no selection, the text is inserted at the caret as a Paste change. With a
            // selection, the selected range is replaced as a Replace change, so undo records it as
            // a replacement.
            if (editor.ActiveView.Selection.IsZeroLength)
                editor.Document.InsertText(TextChangeTypes.Paste, editor.ActiveView.Selection.CaretOffset, insertText);
            else
                editor.Document.ReplaceText(TextChangeTypes.Replace, editor.ActiveView.Selection.TextRange, insertText);
        }
        #endregion

        #region Handlers
        void Macros_Resize(object sender, EventArgs e)
        {
            // Keeps a single-line editor's height governing the control: any resize snaps the
            // control back to the editor's size.
            if (!Multiline)
                Size = new Size(editor.Size.Width, editor.Size.Height);
        }
        void Macros_GotFocus(object sender, EventArgs e)
        {
            // Re-raises the inner editor's focus as this control's own GotFocus, so subscribers to
            // the control see it.
            OnGotFocus(e);
        }

        List<MacrosMemberInfo> GetMemberList(GetMemberListArgs e)
        {
            // With several subscribers the delegate returns only the last handler's list, as usual
            // for multicast delegates.
            if (OnGetMemberList != null)
            {
                return OnGetMemberList(e);
            }

            // Without subscribers the language still receives a list, empty, so it never gets null
            // from this method.
            return new List<MacrosMemberInfo>();
        }
        #endregion

        private void Macros_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button raises NeedContextMenu; other buttons are ignored.
            if (e.Button == MouseButtons.Right)

                NeedContextMenu?.Invoke(this, new EventArgs());
        }

        #region BarNavigator

        /// <summary>
        /// Public with ItemClickEventArgs so DevExpress bar items can be wired directly to these
        /// handlers. Undo and redo first check the history, so clicking with nothing to undo or
        /// redo does nothing.
        /// </summary>
        public void UndoClick(object sender, ItemClickEventArgs e)
        {
            if (editor.Document.UndoHistory.CanUndo)
            {
                editor.Document.UndoHistory.Undo();
            }
        }
        public void RedoClick(object sender, ItemClickEventArgs e)
        {
            if (editor.Document.UndoHistory.CanRedo)
            {
                editor.Document.UndoHistory.Redo();
            }
        }
        public void CutClick(object sender, ItemClickEventArgs e)
        {
            // Cut, copy and paste go through the active view, so they act on its current selection
            // and caret.
            editor.ActiveView.CutToClipboard();
        }
        public void CopyClick(object sender, ItemClickEventArgs e)
        {
            editor.ActiveView.CopyToClipboard();
        }
        public void PasteClick(object sender, ItemClickEventArgs e)
        {
            editor.ActiveView.PasteFromClipboard();
        }
        public void DeleteClick(object sender, ItemClickEventArgs e)
        {
            // Runs the editor's own Delete action on the active view, deleting the selection or
            // the character at the caret.
            editor.ActiveView.ExecuteEditAction(EditorCommands.Delete);
        }
        #endregion
    }
}
