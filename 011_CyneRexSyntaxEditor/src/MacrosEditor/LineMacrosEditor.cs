/*
 * Provides a single-line macro input control built around a syntax editor, with an optional "..."
 * button beside it, and forwards the editor's events to the host. InitializeComponent builds the
 * layout first. The constructor then either swaps the editor for a plain MemoEdit (when running
 * inside devenv) or wires up the renderer and focus handlers and sets Language to MacrosAddon.
 * Setting Language calls LoadLanguageDefinition, which creates the macros language and routes its
 * member-list requests to the OnGetMemberList event. Most public properties read and write
 * straight through to the editor or its document.
 */
using ActiproSoftware.Text.Implementation;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using CyneRex.SyntaxEditor.Macros;
using CyneRex.SyntaxEditor.Renderer;
using CyneRex.SyntaxEditor.Types;

namespace CyneRex.SyntaxEditor.MacrosEditor
{
    public class LineMacrosEditor : XtraUserControlToolTipable
    {
        private Language language;
        /// <summary>
        /// Stays null until Language is set to MacrosAddon, and each such assignment creates a new
        /// instance. Switching to another language does not clear it, so UseKeys and UseAndroidKeys
        /// keep reading the last instance.
        /// </summary>
        private MacrosSyntaxLanguage macrosSyntaxLanguage;
        private IContainer components;
        private ZSyntaxEditor editor;
        private PopupMenu popupMenu;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private ImageList imageList;
        private ImageCollection imageCollection;
        private TableLayoutPanel tableLayoutPanel1;
        private SimpleButton buttonCustom;

        /// <summary>
        /// Hides the base DesignMode and is true only when the current process is named devenv
        /// (Visual Studio). It queries the process on every read.
        /// </summary>
        public new bool DesignMode
        {
            get
            {
                return Process.GetCurrentProcess().ProcessName == "devenv";
            }
        }

        [Bindable(true)]
        [Category("Основной редактор")]
        public ZSyntaxEditor SyntaxEditor
        {
            // Renames the editor to "SyntaxEditor" on every access, replacing the "macros" name
            // set in InitializeComponent.
            get
            {
                editor.Name = "SyntaxEditor";
                return editor;
            }
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("")]
        public Language Language
        {
            get => language;
            // Assigning any value reloads the language definition at once, even if the value has
            // not changed.
            set
            {
                language = value;
                LoadLanguageDefinition();
            }
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("False")]
        public bool UseKeys
        {
            get
            {
                return macrosSyntaxLanguage != null && macrosSyntaxLanguage.UseKeys;
            }
            // Ignored while no macros language exists. Otherwise it updates the language and moves
            // focus back into the editor.
            set
            {
                if (macrosSyntaxLanguage == null)
                {
                    return;
                }

                macrosSyntaxLanguage.UseKeys = value;
                this.editor.Focus();
            }
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("False")]
        public bool UseAndroidKeys
        {
            get
            {
                return macrosSyntaxLanguage != null && macrosSyntaxLanguage.UseAndroidKeys;
            }
            set
            {
                if (macrosSyntaxLanguage == null)
                {
                    return;
                }

                macrosSyntaxLanguage.UseAndroidKeys = value;
                this.editor.Focus();
            }
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("False")]
        public bool ReadOnly
        {
            get => editor.Document.IsReadOnly;
            set => editor.Document.IsReadOnly = value;
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("WordWrapType.None")]
        public EditorWordWrap WordWrap
        {
            get => editor.WordWrap;
            set => editor.WordWrap = value;
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("")]
        public string FileName
        {
            get => editor.Document.FileName;
            // The name is stored first. A non-null value then loads that file using
            // Encoding.Default, while null only clears the stored name.
            set
            {
                editor.Document.FileName = value;
                if (value != null)
                {
                    LoadTextFromFile(value);
                }
            }
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("False")]
        public bool UseButton
        {
            get => buttonCustom.Visible;
            set => buttonCustom.Visible = value;
        }

        /// <summary>
        /// Reads and writes the document's current snapshot, not the control's own Text.
        /// </summary>
        [Bindable(true)]
        [Category("Документ")]
        [DefaultValue("")]
        public string Text
        {
            get => editor.Document.CurrentSnapshot.Text;
            set => editor.Document.SetText(value);
        }

        [Bindable(true)]
        [Category("Документ")]
        [DefaultValue("")]
        public string HeaderText
        {
            get => editor.Document.CurrentSnapshot.HeaderText;
            // Rewrites the header together with the current footer, so the footer is kept.
            // FooterText below does the same in reverse.
            set => editor.Document.SetHeaderAndFooterText(value, editor.Document.CurrentSnapshot.FooterText);
        }

        [Bindable(true)]
        [Category("Документ")]
        [DefaultValue("")]
        public string FooterText
        {
            get => editor.Document.CurrentSnapshot.FooterText;
            set => editor.Document.SetHeaderAndFooterText(editor.Document.CurrentSnapshot.HeaderText, value);
        }

        public bool CanRedo => editor.Document.UndoHistory.CanRedo;

        public bool CanUndo => editor.Document.UndoHistory.CanUndo;

        /// <summary>
        /// True only when the selection is non-empty. CanPaste and CanDelate below always return
        /// true.
        /// </summary>
        public bool CanCopy => editor.ActiveView.Selection.TextRange.Length != 0;

        public bool CanCut => editor.ActiveView.Selection.TextRange.Length != 0;

        public bool CanPaste => true;

        public bool CanDelate => true;

        
        [Bindable(true)]
        [Category("Placeholder")]
        [DefaultValue("")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string Placeholder {
            get => editor.Placeholder;
            set => editor.Placeholder = value;
        }
        
        [Bindable(true)]
        [Category("Placeholder")]
        [DefaultValue(null)]
        public Font PlaceholderFont {
            get => editor.PlaceholderFont;
            set => editor.PlaceholderFont = value;
        }
        
        [Bindable(true)]
        [Category("Placeholder")]
        [DefaultValue(false)]
        public bool PlaceholderElipsis {
            get => editor.PlaceholderElipsis;
            set => editor.PlaceholderElipsis = value;
        }

        [Bindable(true)]
        [Category("Placeholder")]
        [Description("Отступы для placeholder'а")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Padding PlaceholderPadding {
            get => editor.PlaceholderPadding;
            set => editor.PlaceholderPadding = value;
        }

        public LineMacrosEditor()
        {
            InitializeComponent();

            // At design time the syntax editor is taken out and a 305x20 MemoEdit goes into cell
            // (0,0). No renderer, language or focus handlers are attached on this path.
            if (this.DesignMode)
            {
                this.tableLayoutPanel1.Controls.Remove(this.editor);

                var md = new MemoEdit();
                md.Properties.ScrollBars = ScrollBars.None;

                this.tableLayoutPanel1.Controls.Add(md, 0, 0);
                md.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                md.Location = new Point(0, 0);
                md.Margin = new Padding(0);
                md.MinimumSize = new Size(0, 20);
                md.Size = new Size(305, 20);
                md.TabIndex = 0;


                ToolTipController.DefaultController.AddClientControl(md, this);
            }
            else
            {
                editor.Renderer = new ZenvalorRenderer(false);
                editor.LostFocus += this.Macros_LostFocus;
                // The button is hooked too, so leaving either the editor or the button raises this
                // control's LostFocus.
                this.buttonCustom.LostFocus += this.Macros_LostFocus;
                editor.GotFocus += this.Macros_GotFocus;
                
                WordWrap = EditorWordWrap.None;
                // This triggers LoadLanguageDefinition, which creates macrosSyntaxLanguage.
                // UseKeys and UseAndroidKeys have no effect until this has run.
                Language = Language.MacrosAddon;
                // The editor's own context menu is turned off. A right-click instead raises
                // NeedContextMenu through Macros_MouseUp.
                editor.IsDefaultContextMenuEnabled = false;

                ToolTipController.DefaultController.AddClientControl(editor, this);
            }
        }

        

        /// <summary>
        /// MacrosAddon gets a fresh MacrosSyntaxLanguage that uses imageList for its icons, has
        /// member lookups hooked, and turns on auto-correct. Any other value resets the document
        /// language. Outlining becomes None for Language.None and Manual otherwise, replacing the
        /// Automatic mode set at construction. An exception anywhere falls back to a reset language
        /// and skips the outlining change.
        /// </summary>
        private void LoadLanguageDefinition()
        {
            try
            {
                if (language == Language.MacrosAddon)
                {
                    this.macrosSyntaxLanguage = new MacrosSyntaxLanguage(this.imageList);
                    this.macrosSyntaxLanguage.OnGetMemberList += this.GetMemberList;
                    editor.Document.Language = this.macrosSyntaxLanguage;
                    this.editor.IsAutoCorrectEnabled = true;
                }
                else
                {
                    ((EditorDocument)editor.Document).ResetLanguage();
                }

                editor.Document.OutliningMode = Language == Language.None? ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.OutliningMode.None: ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.OutliningMode.Manual;
                
            }
            catch (Exception)
            {
                ((EditorDocument)editor.Document).ResetLanguage();
            }
        }

        /// <summary>
        /// Uses Encoding.Default; the overload below takes an explicit encoding.
        /// </summary>
        public void LoadTextFromFile(string path)
        {
            editor.Document.LoadFile(path, Encoding.Default);
        }

        public void LoadTextFromFile(string path, Encoding encoding)
        {
            editor.Document.LoadFile(path, encoding);
        }

        /// <summary>
        /// With an empty selection the text goes in at the caret as a Paste change. Otherwise it
        /// replaces the selected range as a Replace change. For example, selecting "abc" and
        /// inserting "x" leaves "x".
        /// </summary>
        public void InsertToCaret(string insertText)
        {
            if (editor.ActiveView.Selection.IsZeroLength)
            {
                editor.Document.InsertText(ActiproSoftware.Text.TextChangeTypes.Paste,editor.ActiveView.Selection.CaretOffset, insertText);
            }
            else
            {
                editor.Document.ReplaceText(ActiproSoftware.Text.TextChangeTypes.Replace, editor.ActiveView.Selection.TextRange, insertText);
            }
        }

        /// <summary>
        /// Fires only while the button is visible, and passes null as the event arguments.
        /// </summary>
        private void ButtonCustom_Click(object sender, EventArgs e)
        {
            if (this.UseButton)
            {
                this.ButtonClick?.Invoke(this, null);
            }
        }

        private void Macros_LostFocus(object sender, EventArgs e)
        {
            // Re-raises the declared LostFocus event with this control as the sender.
            this.LostFocus?.Invoke(this, new EventArgs());
        }
        private void Macros_GotFocus(object sender, EventArgs e)
        {
            // Calls the base OnGotFocus, so GotFocus subscribers see focus entering the inner
            // editor as focus on this control.
            OnGotFocus(e);
        }
        /// <summary>
        /// Called by the macros language. With no subscriber it returns an empty list. With several
        /// subscribers, C# delegate rules return only the last handler's list.
        /// </summary>
        private List<MacrosMemberInfo> GetMemberList(GetMemberListArgs e)
        {
            if (this.OnGetMemberList != null)
            {
                return OnGetMemberList(e);
            }
            else
            {
                return new List<MacrosMemberInfo>();
            }
        }
        private void Macros_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button raises NeedContextMenu. Other buttons are ignored.
            if (e.Button == MouseButtons.Right)
            {
                NeedContextMenu?.Invoke(this, new EventArgs());
            }
        }

        public event GetMemberList OnGetMemberList;
        public event ButtonPressedEventHandler ButtonClick;
        /// <summary>
        /// Declared with the same name as Control.LostFocus, so subscribers here receive the
        /// forwarded event from Macros_LostFocus.
        /// </summary>
        public event EventHandler LostFocus;

        #region контекстное меню
        /// <summary>
        /// These handlers have the ItemClick signature, so they can be attached to bar items. Undo
        /// and Redo check the history first and do nothing when it is empty.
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
            // Delete goes through the editor's command, so it behaves like the Delete key on the
            // selection or the caret.
            editor.ActiveView.ExecuteEditAction(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands.Delete);
        }

        #endregion

        #region events & Delegate
        /// <summary>
        /// Static, so a single subscription receives right-clicks from every instance. The sender
        /// identifies which control was clicked.
        /// </summary>
        public static event EventHandler NeedContextMenu;
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns the popup menu, bar manager, image collection and image list created
            // in InitializeComponent.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the editor in a 100% column and the hidden 20x20 button in a second column of a
        /// one-row table inside a 453x20 control. The editor is made single-line and does not
        /// accept Tab. The four bar dock controls are added at zero thickness. Layout and component
        /// initialisation stay suspended until every property is set, then resume in the reverse
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            EditorDocument editorDocument = new EditorDocument();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LineMacrosEditor));
            this.editor = new ZSyntaxEditor();
            this.popupMenu = new PopupMenu(this.components);
            this.barManager = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.imageCollection = new ImageCollection(this.components);
            this.imageList = new ImageList(this.components);
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonCustom = new SimpleButton();
            ((ISupportInitialize)this.popupMenu).BeginInit();
            ((ISupportInitialize)this.barManager).BeginInit();
            ((ISupportInitialize)this.imageCollection).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // editor
            // 
            this.editor.AcceptsTab = false;
            this.editor.IsDelimiterHighlightingEnabled = true;
            this.editor.Dock = DockStyle.Top;
            this.editor.IsMultiLine = false;
            editorDocument.OutliningMode = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.OutliningMode.Automatic;
            this.editor.Document = editorDocument;
            this.editor.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.editor.IsIndicatorMarginVisible = false;
            this.editor.Location = new Point(0, 0);
            this.editor.Margin = new Padding(0);
            this.editor.Name = "macros";
            this.editor.Size = new Size(430, 19);
            this.editor.CanSplitHorizontally = false;
            this.editor.TabIndex = 0;
            this.editor.MouseUp += new MouseEventHandler(this.Macros_MouseUp);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.MaxItemId = 0;
            this.barManager.UseF10KeyForMenu = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(453, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 20);
            this.barDockControlBottom.Size = new Size(453, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Size = new Size(0, 20);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(453, 0);
            this.barDockControlRight.Size = new Size(0, 20);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "undo.png");
            this.imageCollection.Images.SetKeyName(1, "redo.png");
            this.imageCollection.Images.SetKeyName(2, "cut.png");
            this.imageCollection.Images.SetKeyName(3, "Copy.png");
            this.imageCollection.Images.SetKeyName(4, "paste.png");
            this.imageCollection.Images.SetKeyName(5, "delete.png");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "macro.png");
            this.imageList.Images.SetKeyName(1, "macro_stop.png");
            this.imageList.Images.SetKeyName(2, "keys.png");
            this.imageList.Images.SetKeyName(3, "field.png");
            this.imageList.Images.SetKeyName(4, "1425572706_36-android-16.png");
            this.imageList.Images.SetKeyName(5, "1425574470_android-16.png");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonCustom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.editor, 0, 0);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(453, 20);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // buttonCustom
            // 
            this.buttonCustom.Location = new Point(433, 0);
            this.buttonCustom.Margin = new Padding(3, 0, 0, 0);
            this.buttonCustom.Name = "buttonCustom";
            this.buttonCustom.Size = new Size(20, 20);
            this.buttonCustom.TabIndex = 1;
            this.buttonCustom.Text = "...";
            this.buttonCustom.Visible = false;
            this.buttonCustom.Click += new EventHandler(this.ButtonCustom_Click);
            // 
            // LineMacrosEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "LineMacrosEditor";
            this.BorderStyle = BorderStyle.None;
            this.Size = new Size(453, 20);
            ((ISupportInitialize)this.popupMenu).EndInit();
            ((ISupportInitialize)this.barManager).EndInit();
            ((ISupportInitialize)this.imageCollection).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
