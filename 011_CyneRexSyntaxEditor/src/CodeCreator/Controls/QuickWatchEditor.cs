/*
 * A one-line code entry control: a syntax editor and a clickable image sit side by side, and the
 * editor text is raised through OnQuickWatchExecute when Enter is pressed or the image is clicked.
 * Setting Language picks the document's syntax language and outlining mode through
 * LoadLanguageDefinition. ProjectId can be set before or after Language: for CSharpAddon the .NET
 * cache is registered by whichever setter runs once both are known. Text, HeaderText, FooterText
 * and ReadOnly read and write the editor's document directly.
 */
namespace CyneRex.SyntaxEditor.CodeCreator.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ActiproSoftware.Text;
    using ActiproSoftware.Text.Implementation;
    using ActiproSoftware.Text.Languages.CSharp.Implementation;
    using ActiproSoftware.Text.Languages.VB.Implementation;
    using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
    using CodeCreator.Args;
    using DevExpress.XtraEditors;
    using MacrosEditor;
    using CyneRex.SyntaxEditor.Types;

    public class QuickWatchEditor : XtraUserControl
    {
        /// <summary>
        /// Проект, к которому привязан данный элемент управления.
        /// </summary>
        private string projectId = string.Empty;
        /// <summary>
        /// Back color of the image saved on mouse enter and put back on mouse leave.
        /// </summary>
        private Color color;
        private Language language;

        private IContainer components;
        private ZSyntaxEditor editor;
        private TableLayoutPanel table;
        private PictureBox Button;

        public QuickWatchEditor()
        {
            // Must run first: the line below and every property here use the editor it creates.
            InitializeComponent();
            Path = "CodeEditor\\";
            editor.IsDefaultContextMenuEnabled = false;
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("None")]
        public Language Language
        {
            get { return language; }
            set
            {
                // The field is stored before loading because LoadLanguageDefinition reads it
                // rather than taking a parameter.
                language = value;
                LoadLanguageDefinition();
            }
        }

        public string ProjectId
        {
            get  { return projectId; }
            set
            {
                projectId = value;
                // Registers on every set, even for an empty value and whatever the current
                // language is.
                Helpers.LanguageHelper.RegisterCacheForDotNetLanguage(editor, value);
            }
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("False")]
        public bool ReadOnly
        {
            get { return editor.Document.IsReadOnly; }
            set { editor.Document.IsReadOnly = value; }
        }

        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue(@"CodeEditor\")]
        public string Path { get; set; }

        [Bindable(true)]
        [Category("Основной редактор")]
        public ZSyntaxEditor SyntaxEditor
        {
            get
            {
                // Each read renames the editor, overwriting the "syntaxEditor" name given in
                // InitializeComponent.
                editor.Name = "SyntaxEditor";
                return editor;
            }
        }

        [Bindable(true)]
        [Category("Документ")]
        [DefaultValue("")]
        public string Text { get { return editor.Document.CurrentSnapshot.Text; } set { editor.Document.SetText(value); } }

        [Bindable(true)]
        [Category("Документ")]
        [DefaultValue("")]
        public string HeaderText { get { return editor.Document.CurrentSnapshot.HeaderText; } set { editor.Document.SetHeaderAndFooterText(value, editor.Document.CurrentSnapshot.FooterText); } }

        [Bindable(true)]
        [Category("Документ")]
        [DefaultValue("")]
        public string FooterText { get { return editor.Document.CurrentSnapshot.FooterText; } set { editor.Document.SetHeaderAndFooterText(editor.Document.CurrentSnapshot.HeaderText, value); } }

        public int LinesCount { get { return editor.Document.CurrentSnapshot.Lines.Count; } }

        public event QuickWatchExecuteEventHandler OnQuickWatchExecute;

        /// <summary>
        /// Загружает синтаксис языка.
        /// </summary>
        private void LoadLanguageDefinition()
        {
            // Any failure while loading falls back to a reset language, so the Language setter
            // does not throw.
            try
            {
                ISyntaxLanguage Export;
                switch (language)
                {
                    // Multiple languages
                    case Language.CSharpAddon:
                        Export = new CSharpSyntaxLanguage();
                        editor.IsAutoCorrectEnabled = true;
                        editor.Document.Language = Export;
                        // Registers the cache only if ProjectId was already set; otherwise the
                        // ProjectId setter does it later.
                        if (!String.IsNullOrWhiteSpace(projectId))
                        {
                            Helpers.LanguageHelper.RegisterCacheForDotNetLanguage(editor, projectId);
                        }
                        break;
                    case Language.VBAddon:
                        Export = new VBSyntaxLanguage();
                        editor.IsAutoCorrectEnabled = true;
                        editor.Document.Language = Export;
                        break;
                    // Single languages
                    case Language.Assembly:
                    case Language.BatchFile:
                    case Language.C:
                    case Language.Cpp:
                    case Language.CSharp:
                    case Language.Css:
                    case Language.Html:
                    case Language.IniFile:
                    case Language.Java:
                    case Language.JavaScript:
                    case Language.Lua:
                    case Language.Msil:
                    case Language.Pascal:
                    case Language.Perl:
                    case Language.Php:
                    case Language.PowerShell:
                    case Language.Python:
                    case Language.Rtf:
                    case Language.SQL:
                    case Language.VB:
                    case Language.VBScript:
                    case Language.Xaml:
                    case Language.Xml:
                        // These languages come from embedded definitions through LanguageHelper
                        // and do not turn on auto-correct.
                        editor.Document.Language = Helpers.LanguageHelper.LoadLanguageFromResources((Language)language);
                        break;
                    // Language.None and any value not listed above reset the document to no
                    // language.
                    default:
                        (editor.Document as EditorDocument).ResetLanguage();
                        break;
                }

                // Outlining is automatic for every value except None, even one that fell to the
                // default reset.
                editor.Document.OutliningMode = language == Language.None ? OutliningMode.None : OutliningMode.Automatic;
            }
            catch (Exception)
            {
                (editor.Document as EditorDocument).ResetLanguage();
            }
        }

        /// <summary>
        /// Вызывает событие выполнения данных из линии быстрого ввода.
        /// </summary>
        private void SendEvent()
        {
            // Blank or whitespace-only text raises no event.
            if (!String.IsNullOrWhiteSpace(editor.Text))
            {
                OnQuickWatchExecute?.Invoke(this, new QuickWatchExecuteArgs(editor.Text));
            }
        }

        /// <summary>
        /// Клавиша быстрого выполнения строки клавиша <kbd>Enter</kbd>.
        /// </summary>
        private void SyntaxEditor_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData equal to Keys.Return means Enter with no modifier; with an IntelliPrompt
            // session open, Enter goes to the session and nothing is executed.
            if (e.KeyData == Keys.Return && editor.IntelliPrompt.Sessions.Count == 0)
            {
                SendEvent();
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrWhiteSpace(editor.Text))
            {
                SendEvent();
            }
        }

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            // The color is read on each enter so that leave restores whatever color was set
            // before.
            color = Button.BackColor;
            Button.BackColor = SystemColors.ActiveCaption;
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            Button.BackColor = color;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container first, then the base control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a two-column table with the single-line editor in the first column,
        /// which takes all width left over, and the 22-pixel image in the second column; the
        /// editor's KeyDown and the image's mouse events are wired here, and layout stays suspended
        /// until all three controls are configured.
        /// </summary>
        private void InitializeComponent()
        {
            EditorDocument editorDocument = new EditorDocument();
            editor = new ZSyntaxEditor();
            table = new TableLayoutPanel();
            Button = new PictureBox();
            table.SuspendLayout();
            ((ISupportInitialize)Button).BeginInit();
            SuspendLayout();

            // editor
            editor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            editor.IsDelimiterHighlightingEnabled = true;
            editor.IsMultiLine = false;
            editorDocument.OutliningMode = OutliningMode.Manual;
            editor.Document = editorDocument;
            editor.IsIndicatorMarginVisible = false;
            editor.Location = new Point(0, 0);
            editor.Margin = new Padding(0);
            editor.Name = "syntaxEditor";
            editor.Size = new Size(406, 22);
            editor.CanSplitHorizontally = false;
            editor.TabIndex = 1;
            editor.KeyDown += SyntaxEditor_KeyDown;

            // table
            table.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22f));
            table.Controls.Add(editor, 0, 0);
            table.Controls.Add(Button, 1, 0);
            table.Location = new Point(0, 0);
            table.Margin = new Padding(0);
            table.Name = "table";
            table.RowCount = 1;
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            table.Size = new Size(428, 22);
            table.TabIndex = 0;

            // Button
            Button.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button.BackgroundImageLayout = ImageLayout.None;
            Button.Image = Resource._1360166755_gnome_calculator;
            Button.Location = new Point(406, 0);
            Button.Margin = new Padding(0);
            Button.Name = "Button";
            Button.Size = new Size(22, 22);
            Button.SizeMode = PictureBoxSizeMode.CenterImage;
            Button.TabIndex = 2;
            Button.TabStop = false;
            Button.Click += Button_Click;
            Button.MouseEnter += Button_MouseEnter;
            Button.MouseLeave += Button_MouseLeave;

            // QuickWatchEditor
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(table);
            MinimumSize = new Size(0, 22);
            Name = "QuickWatchEditor";
            Size = new Size(428, 22);
            table.ResumeLayout(false);
            ((ISupportInitialize)Button).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Signature of OnQuickWatchExecute; the arguments carry the editor text at the moment it
        /// was executed.
        /// </summary>
        public delegate void QuickWatchExecuteEventHandler(object sender, QuickWatchExecuteArgs e);
    }
}
