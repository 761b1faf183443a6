/*
 * Wraps an Actipro SyntaxEditor in a DevExpress user control and adds language loading, find and
 * replace, go-to-line, a right-click menu and debugger aids: breakpoints, a marked current
 * statement, quick watch and hover text reports. Most public properties forward straight to the
 * inner editor or its document, but Language and Mode also run setup: Language loads a definition
 * through LanguageHelper, and Mode switches read-only state and hover reporting. The popup menu is
 * rebuilt on every right mouse-up, after BeforePopUpShown lets the host adjust the custom items
 * kept in PopUpItems, which share one image collection with the built-in icons. A mouse-down in
 * the indicator margin toggles breakpoints and can block the next menu through a one-shot flag
 * that mouse-up reads. A single find and replace form lives as long as the control and reports its
 * actions back through an event handled here.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Languages.CSharp.Implementation;
using ActiproSoftware.Text.Languages.VB.Implementation;
using ActiproSoftware.Text.Searching;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyneRex.SyntaxEditor.CodeCreator.Args;
using static CyneRex.SyntaxEditor.CodeCreator.Controls.TextEditor;
using CyneRex.SyntaxEditor.CodeCreator.Types;
using CyneRex.SyntaxEditor.CodeEditor.Forms;
using CyneRex.SyntaxEditor.Helpers;
using CyneRex.SyntaxEditor.MacrosEditor;
using CyneRex.SyntaxEditor.Properties;
using CyneRex.SyntaxEditor.Types;
using EditorCommands = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands;

namespace CyneRex.SyntaxEditor.CodeEditor
{
    /// <summary>
    /// Hosts one ZSyntaxEditor docked to fill the control, plus a bar manager whose popup menu
    /// serves as the context menu. The constructor switches off the editor's own default context
    /// menu.
    /// </summary>
    public class CodeEditor : XtraUserControlToolTipable
    {
        #region Поля и переменные

        /// <summary>
        /// Вызов формы “Найти и Заменить” и управление этой формой
        /// </summary>
        private readonly Forms.FindReplace findReplaceForm = new Forms.FindReplace();

        /// <summary>
        /// Язык программирования
        /// </summary>
        private Language language;

        /// <summary>
        /// Id для кэширования в случае, если используется контрол C#
        /// </summary>
        private string projectId = string.Empty;

        /// <summary>
        /// Используется ли отладчик (показывать кнопку отладчика в ПКМ и вызовы функций этого меню, маркер а также мгновенный просмотр (quickwatch))
        /// </summary>
        private bool canUseDebug;

        /// <summary>
        /// Модет ли быть вызван PopUp меню (переключается в функции обработчика нажатия на маркер)
        /// </summary>
        private bool canShowPopUpMenu;

        /// <summary>
        /// Режим работы редактора
        /// </summary>
        private EditorMode mode;

        /// <summary>
        /// Показывать всплывающее окно с подсказкой при наведении на текст
        /// </summary>
        private bool useShowSelectText;

        /// <summary>
        /// Показано ли сейчас контекстное меню
        /// </summary>
        private bool popUpShown;

        /// <summary>
        /// Отступ редактора для правильной работы индикатора строки
        /// </summary>
        private int outliningOffset;

        /// <summary>
        /// Container that owns the popup menu, bar manager and image collection created in
        /// InitializeComponent. Dispose releases it, and with it those three components.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The inner editor that every property and handler works on. It is created in
        /// InitializeComponent, so nothing may touch it before that call.
        /// </summary>
        private ZSyntaxEditor editor;
        /// <summary>
        /// Context menu whose links are cleared and rebuilt on each right mouse-up. Its Popup and
        /// CloseUp events keep popUpShown current.
        /// </summary>
        private PopupMenu popupMenu;
        /// <summary>
        /// Creates and owns every built-in and custom menu item. Its Images is svgImageCollection,
        /// so an item's ImageIndex points into that collection.
        /// </summary>
        private BarManager barManager;
        /// <summary>
        /// Four dock areas handed to the bar manager; the control shows no toolbars, so each has
        /// zero width or height.
        /// </summary>
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Icons for the menu. InitializeComponent adds fifteen, at indexes 0 to 14, in the order
        /// the built-in items expect, and AddItemToPopUp appends custom icons after them.
        /// </summary>
        private SvgImageCollection svgImageCollection;

        #endregion

        #region Свойства

        /// <summary>
        /// Можно ли использовать PopUp, если используется отладчик
        /// </summary>
        private bool CanShowPopUpMenu
        {
            // Works as a one-shot gate. When the flag is false, the getter reports false once and
            // then sets the flag back to true, so a single block set by Editor_ViewMouseDown
            // suppresses only the very next right-click menu.
            get
            {
                if (canShowPopUpMenu)
                {
                    return true;
                }

                canShowPopUpMenu = true;
                return false;
            }
            set => canShowPopUpMenu = value;
        }

        /// <summary>
        /// Exposes the bar manager that creates every item of the popup menu, including the items
        /// built by AddItemToPopUp.
        /// </summary>
        public BarManager Manager => barManager;

        /// <summary>
        /// Открывать ли автоматически форму для перехода на определённую строчку при нажатии Ctrl + G
        /// </summary>
        public bool UseAutoGoToLine { get; set; }

        /// <summary>
        /// Отображать ли нумерацию строк
        /// </summary>
        public bool LineNumberMarginVisible
        {
            get => editor.IsLineNumberMarginVisible;
            set => editor.IsLineNumberMarginVisible = value;
        }

        /// <summary>
        /// Количество строк в редакторе
        /// </summary>
        public int LinesCount => editor.Document.CurrentSnapshot.Lines.Count;

        /// <summary>
        /// Текущая строка в редакторе
        /// </summary>
        public int CurrentLine => editor.ActiveView.Selection.CaretPosition.DisplayLine;

        /// <summary>
        /// Основной редактор
        /// </summary>
        [Bindable(true)]
        [Category("Основной редактор")]
        public ZSyntaxEditor SyntaxEditor
        {
            // Each read sets the inner editor's Name to "SyntaxEditor", so after the first access
            // the name given in InitializeComponent no longer applies.
            get
            {
                editor.Name = nameof(SyntaxEditor);
                return editor;
            }
        }

        /// <summary>
        /// Папка с языками программирования
        /// </summary>
        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue(@"CodeEditor\")]
        public string Path { get; set; }

        /// <summary>
        /// Язык программирования
        /// </summary>
        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("")]
        public Language Language
        {
            get => language;
            set
            {
                // An exception from loading is swallowed here. The field already holds the new
                // value by then, so Language reports that value even if the document kept another
                // language.
                try
                {
                    language = value;
                    LoadLanguageDefinition();
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Id для кэширования в случае, если используется контрол C#
        /// </summary>
        public string ProjectId
        {
            get => projectId;
            set
            {
                projectId = value;
                // Registers the cache at once, whatever the current language.
                // LoadLanguageDefinition registers it again when the C# add-on language is chosen
                // later, so the two setters may be used in either order.
                LanguageHelper.RegisterCacheForDotNetLanguage(editor, value);
            }
        }

        /// <summary>
        /// Редактор в режиме ReadOnly или нет
        /// </summary>
        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("False")]
        public bool ReadOnly
        {
            get => editor.Document.IsReadOnly;
            set
            {
                // After the document flag changes, the find form is switched to its find view. Its
                // replace button is enabled only for an editable document, judged by reading
                // ReadOnly back from the document.
                editor.Document.IsReadOnly = value;
                findReplaceForm.ChangeView(true);
                findReplaceForm.SetReplaceButtonEnabled(!ReadOnly);
            }
        }

        /// <summary>
        /// Перенос строк в редакторе
        /// </summary>
        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("WordWrapType.None")]
        public EditorWordWrap WordWrap
        {
            get => editor.WordWrap;
            set => editor.WordWrap = value;
        }

        /// <summary>
        /// Получить или задать название файл связываемого с текстом на языке программирования
        /// </summary>
        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("")]
        public string FileName
        {
            get => editor.Document.FileName;
            set
            {
                // The name is stored on the document before loading. Only a non-null value
                // triggers LoadTextFromFile with the default encoding; null just sets the name to
                // null and keeps the current text.
                editor.Document.FileName = value;
                if (value != null)
                {
                    LoadTextFromFile(value);
                }
            }
        }

        /// <summary>
        /// Использует ли редактор отладчик (маркер на строках + быстрый просмотр + вызов всплывающего окна + подсказки)
        /// </summary>
        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("false")]
        public bool CanUseDebug
        {
            get => canUseDebug;
            set
            {
                // Also shows or hides the indicator margin, which is where Editor_ViewMouseDown
                // toggles breakpoints. Mode is not changed here, but the Mode setter refuses Debug
                // and Execute while this is false.
                canUseDebug = value; SyntaxEditor.IsIndicatorMarginVisible = canUseDebug;
            }
        }

        /// <summary>
        /// Режим работы редактора
        /// </summary>
        [Bindable(true)]
        [Category("Настройки")]
        [DefaultValue("None")]
        public EditorMode Mode
        {
            get => mode;
            set
            {
                try
                {
                    // Debug and Execute are accepted only when CanUseDebug is already true;
                    // otherwise mode and ReadOnly stay as they were, so set CanUseDebug first.
                    // Example: with CanUseDebug false, Mode = Debug leaves Mode at Edit. Edit and
                    // every other value make the document editable and stop hover reports. Debug
                    // makes it read-only and turns on hover reports for Editor_ViewMouseHover;
                    // Execute makes it read-only without them.
                    switch (value)
                    {
                        case EditorMode.Edit:
                            mode = value;
                            ReadOnly = false;
                            useShowSelectText = false;
                            break;
                        case EditorMode.Debug:
                            if (CanUseDebug)
                            {
                                mode = value;
                                ReadOnly = true;
                                useShowSelectText = true;
                            }

                            break;
                        case EditorMode.Execute:
                            if (CanUseDebug)
                            {
                                mode = value;
                                ReadOnly = true;
                                useShowSelectText = false;
                            }

                            break;
                        default:
                            mode = value;
                            ReadOnly = false;
                            useShowSelectText = false;
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Текст в редакторе
        /// </summary>
        [Bindable(true)]
        [Category("Документ")]
        [DefaultValue("")]
        public string Text
        {
            get => editor.Document.CurrentSnapshot.Text;
            set => editor.Document.SetText(value);
        }

        /// <summary>
        /// Текст заголовка
        /// </summary>
        [Bindable(true)]
        [Category("Документ")]
        [DefaultValue("")]
        public string HeaderText
        {
            get => editor.Document.CurrentSnapshot.HeaderText;
            // The current footer is passed back unchanged, so setting the header keeps the footer;
            // FooterText below does the same for the header.
            set => editor.Document.SetHeaderAndFooterText(value, editor.Document.CurrentSnapshot.FooterText);
        }

        /// <summary>
        /// Текст подвала
        /// </summary>
        [Bindable(true)]
        [Category("Документ")]
        [DefaultValue("")]
        public string FooterText
        {
            get => editor.Document.CurrentSnapshot.FooterText;
            set
            {
                editor.Document.SetHeaderAndFooterText(editor.Document.CurrentSnapshot.HeaderText, value);
            }
        }

        /// <summary>
        /// Список предустановленных пунктов PopUp
        /// </summary>
        public List<PopUpItem> PopUpItems { get; private set; }

        /// <summary>
        /// Выделенный текст
        /// </summary>
        public string SelectedText => editor.ActiveView.SelectedText;

        /// <summary>
        /// Текст который будет отображаться в качестве подсказки, когда редактор пуст
        /// </summary>
        [Bindable(true)]
        [Category("Placeholder")]
        [DefaultValue("")]
        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public string Placeholder
        {
            get => editor.Placeholder;
            set
            {
                editor.Placeholder = value;
            }
        }

        /// <summary>
        /// Font в подсказке для пустого редактора
        /// </summary>
        [Bindable(true)]
        [Category("Placeholder")]
        [DefaultValue(null)]
        public Font PlaceholderFont
        {
            get => editor.PlaceholderFont;
            set => editor.PlaceholderFont = value;
        }

        /// <summary>
        /// Добавлять ли многоточие, если подсказка не может вместиться в редактор
        /// </summary>
        [Bindable(true)]
        [Category("Placeholder")]
        [DefaultValue(false)]
        public bool PlaceholderElipsis
        {
            get => editor.PlaceholderElipsis;
            set => editor.PlaceholderElipsis = value;
        }

        /// <summary>
        /// Внешний вид и константы внешнего вида
        /// </summary>
        [Category("Placeholder")]
        [Description("Отступы для placeholder'а")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Padding PlaceholderPadding
        {
            get => editor.PlaceholderPadding;
            set => editor.PlaceholderPadding = value;
        }

        /// <summary>
        /// Только для использования при Run. Для реализации отладчика
        /// </summary>
        [Browsable(false)]
        public List<int> Breakpoints
        {
            // Reports each breakpoint as the zero-based index of the line where its range starts.
            // The range is first translated to the current snapshot, so the number follows edits
            // made since the breakpoint was set. Example: a breakpoint set on index 4 reads as 6
            // after two lines are inserted above it. A new list is built on each read and is empty
            // when there are no breakpoints.
            get
            {
                List<int> currentBreakpointsValue = new List<int>();
                IBreakpointIndicatorManager breakpoints = editor.Document.IndicatorManager.Breakpoints;
                if (breakpoints?.Count > 0)
                {
                    foreach (var breakpoint in breakpoints.GetInstances())
                    {
                        int currentValue = breakpoint.VersionRange.Translate(editor.Document.CurrentSnapshot).StartLine.Index;
                        currentBreakpointsValue.Add(currentValue);
                    }
                }

                return currentBreakpointsValue;
            }
            set
            {
                // A null list leaves the breakpoints untouched. Any other list replaces them all,
                // and its line indexes are zero-based like the getter's.
                if (value is null) { return; }
                IBreakpointIndicatorManager breakpoints = editor.Document.IndicatorManager.Breakpoints;
                if (breakpoints != null || breakpoints.Count > 0)
                {
                    breakpoints.Clear();
                }

                // Each line is marked the way a margin click marks it: caret to column 0, past the
                // indentation, selection to line end, then Toggle on that range. Because Toggle is
                // used, a line listed twice is toggled twice. The caret is left on the last listed
                // line, and BreakpointsChanged is not raised.
                foreach (int line in value)
                {
                    editor.ActiveView.Selection.CaretPosition = new TextPosition(line, 0);
                    editor.ActiveView.Selection.MoveToLineStartAfterIndentation();
                    editor.ActiveView.Selection.SelectToLineEnd();
                    breakpoints.Toggle(editor.ActiveView.Selection.SnapshotRange);
                    // Collapses the selection onto its start so the range used for the breakpoint
                    // is not left selected.
                    editor.ActiveView.Selection.EndOffset = editor.ActiveView.Selection.StartOffset;
                }
            }
        }

        /// <summary>
        /// Строчка, со старта которой начинается выделение и для которой отображается маркер
        /// </summary>
        public int MarkTextStartLine { get; private set; }

        #endregion

        #region События

        /// <summary>
        /// Событие, которое вызывается перед показом PopUp меню. Необходимо для редактирования PopUp меню в Редакторе.
        /// </summary>
        public event EventHandler<EventArgs> BeforePopUpShown;

        /// <summary>
        /// Событие, которое вызывается при обновлении списка Breakpoints (при использовании отладчика).
        /// </summary>
        public event EventHandler<EventArgs> BreakpointsChanged;

        /// <summary>
        /// Событие, возникающее при нахождении мыши над каким-либо текстом в редакторе
        /// </summary>
        public event TextFocusedEventHandler TextFocused;

        /// <summary>
        /// Событие, возникающее при нажатии на кнопку быстрого просмотра при использовании отладчика
        /// </summary>
        public event EventHandler<EventArgs> QuickWatchPressed;

        #endregion

        #region Конструкторы

        public CodeEditor()
        {
            try
            {
                // Has to come first, because every later step uses editor, barManager or the image
                // collection, all created there.
                InitializeComponent();

                WordWrap = EditorWordWrap.None;
                Path = @"CodeEditor\";
                // The editor's own context menu is switched off so that only popupMenu, built in
                // Editor_MouseUp, appears on right-click.
                editor.IsDefaultContextMenuEnabled = false;
                UseAutoGoToLine = true;
                LineNumberMarginVisible = false;
                // Goes through the Mode setter, so the document becomes editable and hover reports
                // start off.
                Mode = EditorMode.Edit;
                outliningOffset = -1;
                findReplaceForm.OnFindAndReplaceAction += FindReplaceForm_OnFindAndReplaceAction;
                editor.GotFocus += Editor_GotFocus;
                editor.LostFocus += Editor_LostFocus;
                canUseDebug = false;
                // Opens the one-shot menu gate; a false value here would block the first
                // right-click menu.
                CanShowPopUpMenu = true;
                // -1 means that no statement is marked, the same value CancelMarkText restores.
                MarkTextStartLine = -1;
                PopUpItems = new List<PopUpItem>();
                // Adds an extra margin factory to the editor's views, alongside its standard
                // margins.
                editor.ViewMarginFactories.Add(new CodeEditorMarginFactory());
                editor.IsSearchResultHighlightingEnabled = true;

                // Registers this control with the default DevExpress tooltip controller as the
                // tooltip source for the inner editor.
                ToolTipController.DefaultController.AddClientControl(editor, this);
            }
            catch (Exception)
            {
                // Any failure in the steps above shows a warning box instead of throwing, so the
                // control can still be created, only partly set up.
                XtraMessageBox.Show(CyneRex_SyntaxEditorStringResources.невозможно_инициализировать_компо, "ProjectMaker", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region Публичные методы

        /// <summary>
        /// Очистить все Breakpoints
        /// </summary>
        public void ClearBreakpoints()
        {
            // Removes every breakpoint without raising BreakpointsChanged.
            editor.Document.IndicatorManager.Breakpoints.Clear();
        }

        /// <summary>
        /// Добавить в список элементов для популап меню новый PopUp
        /// </summary>
        /// <param name="name">Имя, отображаемое в PopUp</param>
        /// <param name="image">Путь к изображению для отображения иконки</param>
        /// <param name="number">Индекс, по которому будет находиться на странице PopUp элемент</param>
        /// <param name="hasChildren">Имеет ли вложенные пункты меню</param>
        /// <returns></returns>
        public BarItem AddItemToPopUp(string name, SvgImage image, int number, bool hasChildren)
        {
            // The icon is appended to the shared collection, and its index, Count - 1, is given to
            // the new item. Example: with the fifteen built-in icons and no custom items, the
            // first custom icon gets index 15.
            svgImageCollection.Add(image);
            BarItem item;
            int imageIndex = svgImageCollection.Count - 1;
            // A submenu item is made when children are wanted, so the caller can add links under
            // the returned BarSubItem; otherwise a plain button is made. The item only appears
            // when the next right-click rebuilds the menu, where the requested position is used.
            if (hasChildren)
            {
                item = new BarSubItem(barManager, name, imageIndex);
                PopUpItems.Add(new PopUpItem(item, number, true));
            }
            else
            {
                item = new BarButtonItem(barManager, name, imageIndex);
                PopUpItems.Add(new PopUpItem(item, number, true));
            }

            // Returned so the caller can attach its own ItemClick handler.
            return item;
        }

        /// <summary>
        /// Удалить из пользовательских элементов для освоения всплывающего меню по индексу
        /// </summary>
        /// <param name="index">Индекс</param>
        public void RemovePopUpItemAt(int index)
        {
            // Indexes outside the list are ignored.
            if (index >= 0 && index < PopUpItems.Count)
            {
                PopUpItem item = PopUpItems[index];
                // Removing an icon shifts every later icon down by one. Each custom item whose
                // ImageIndex was above the removed one is therefore moved down so it keeps
                // pointing at its own icon. Example: with items using 15, 16 and 17, removing the
                // one at 16 turns 17 into 16.
                svgImageCollection.RemoveAt(item.Control.ImageIndex);
                foreach (var elem in PopUpItems)
                {
                    if (elem.Control.ImageIndex > item.Control.ImageIndex)
                    {
                        elem.Control.ImageIndex--;
                    }
                }

                PopUpItems.Remove(item);
            }
        }

        /// <summary>
        /// Удалить из списка элементов для контекстного меню все пользовательские пункты меню
        /// </summary>
        public void ClearPopUpItems()
        {
            // Runs from the end so the indexes still to be removed stay valid while the list
            // shrinks. Each removal also fixes the image indexes of the items that remain.
            for (int index = PopUpItems.Count - 1; index >= 0; index--)
            {
                RemovePopUpItemAt(index);
            }
        }
        #endregion

        #region Реализация открытия документа

        /// <summary>
        /// Реализует открытие документа при помощи определённого определителя языка.
        /// </summary>
        private void LoadLanguageDefinition()
        {
            try
            {
                // CSharpAddon and VBAddon each create a fresh add-on language object and turn on
                // auto-correct. Only the C# one also registers the project cache, and only if
                // ProjectId is not blank. The listed languages come from LanguageHelper's
                // resources, and any other value resets the document to its default language. The
                // other branches leave IsAutoCorrectEnabled as it was.
                switch (language)
                {
                    case Language.CSharpAddon:
                        CSharpSyntaxLanguage SyntaxLanguage = new CSharpSyntaxLanguage();
                        editor.IsAutoCorrectEnabled = true;
                        editor.Document.Language = SyntaxLanguage;
                        if (!String.IsNullOrWhiteSpace(projectId))
                        {
                            LanguageHelper.RegisterCacheForDotNetLanguage(editor, projectId);
                        }
                        break;
                    case Language.VBAddon:
                        ISyntaxLanguage SyntaxLanguage1 = new VBSyntaxLanguage();
                        editor.IsAutoCorrectEnabled = true;
                        editor.Document.Language = SyntaxLanguage1;
                        break;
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
                        editor.Document.Language = LanguageHelper.LoadLanguageFromResources(language);
                        break;
                    default:
                        editor.Document.ResetLanguage();
                        break;
                }

                // Outlining is off only for the resource-loaded C# definition and automatic for
                // every other value, the add-on languages included.
                editor.Document.OutliningMode = language == Language.CSharp ? OutliningMode.None : OutliningMode.Automatic;
            }
            catch
            {
                // If creating or loading a language throws, the document falls back to its default
                // language rather than passing the error on.
                editor.Document.ResetLanguage();
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Загрузить текст из файла
        /// </summary>
        /// <param name="path">Путь к файлу</param>
        public void LoadTextFromFile(string path)
        {
            // Uses Encoding.Default, the platform's default encoding; the overload below takes an
            // explicit encoding.
            editor.Document.LoadFile(path, Encoding.Default);
        }

        /// <summary>
        /// Загрузить текст из файла
        /// </summary>
        /// <param name="path">Путь к файлу</param>
        /// <param name="encoding">Кодировка для открытия файла</param>
        public void LoadTextFromFile(string path, Encoding encoding)
        {
            editor.Document.LoadFile(path, encoding);
        }

        /// <summary>
        /// Показать форму для перехода на определённую строку
        /// </summary>
        public void ShowGoToLineForm()
        {
            // The dialog gets this control through Editor and is shown modally, so the call
            // returns only after the user closes it.
            Forms.GoToLine form = new Forms.GoToLine() { Editor = this };
            form.ShowDialog();
        }
        #endregion

        #region Методы выпадающего списка

        /// <summary>
        /// Показать форму для поиска и замены  в редакторе
        /// </summary>
        /// <param name="find">показывать форму в виде "Поиск" (задавать всегда на true или false)</param>
        private void ShowFindAndReplace(bool find)
        {
            // A replace view is never opened on a read-only document. A find view is opened, with
            // its replace button enabled only if the document is editable.
            if (ReadOnly && !find)
            {
                return;
            }

            findReplaceForm.ChangeView(find);
            if (find)
            {
                findReplaceForm.SetReplaceButtonEnabled(!ReadOnly);
            }

            // The current selection becomes the search text, and the view's result highlighting is
            // given the form's Options.
            findReplaceForm.SetSearchWord(editor.ActiveView.SelectedText);
            editor.ActiveView.HighlightedResultSearchOptions = findReplaceForm.Options;
            // The same form instance is shown modelessly each time, so repeated Ctrl+F presses
            // reuse it rather than opening new windows.
            findReplaceForm.Show();
        }

        /// <summary>
        /// Закрыть все открытые формы поиска и замены
        /// </summary>
        public void CloseFindForm()
        {
            // Closes the shared find form; any exception from Close is swallowed.
            if (findReplaceForm != null)
            {
                try
                {
                    findReplaceForm.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Переход на определённую строчку в редакторе
        /// </summary>
        /// <param name="LineIndex">Номер строки</param>
        /// <returns>Успешно ли выполнен переход на строчку</returns>
        public bool MoveToLine(int LineIndex)
        {
            // Takes a zero-based index and only scrolls; the caret stays where it was. Returns
            // false when the index is not below the line count, for example index 10 in a 10-line
            // document.
            bool result = false;
            if (editor.Document.CurrentSnapshot.Lines.Count > LineIndex)
            {
                editor.ActiveView.Scroller.ScrollTo(new TextViewScrollState(new TextPosition(LineIndex, 0)));
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Переход на определённую строчку в редакторе
        /// </summary>
        /// <param name="line">Номер строки</param>
        public void GoToLine(int line, int column = 0)
        {
            if (line > 0 && line <= editor.Document.CurrentSnapshot.Lines.Count)
            {
                var currentLine = editor.Document.CurrentSnapshot.Lines[line - 1];
                var currentMaxColumn = currentLine.EndOffset - currentLine.StartOffset;
                int currentColumnValue = column <= currentMaxColumn ? column : currentMaxColumn;
                editor.ActiveView.Selection.CaretOffset = editor.Document.CurrentSnapshot.Lines[line - 1].StartOffset + currentColumnValue;
                // The view is then scrolled so the target is vertically centred.
                editor.ActiveView.Scroller.ScrollTo(new TextViewScrollState(new TextPosition(line, column), TextViewVerticalAnchorPlacement.Center, 0, 0));
            }
        }
        #endregion

        /// <summary>
        /// Установить определённый текст в позицию курсора
        /// </summary>
        /// <param name="text">Текст</param>
        public void SetTextToCaret(string text)
        {
            // Inserts at the caret and leaves any selected text in place; the change is recorded
            // as a paste.
            editor.Document.InsertText(TextChangeTypes.Paste, editor.ActiveView.Selection.CaretOffset, text);
        }

        #region Методы для отладчика
        /// <summary>
        /// Заменить выделенный текст на текст из строки
        /// </summary>
        /// <param name="text">Текст</param>
        public void ReplaceSelectedText(string text)
        {
            // Replaces the current selection range. With nothing selected the range is empty, so
            // the text is inserted at the caret.
            editor.Document.ReplaceText(TextChangeTypes.Replace, editor.ActiveView.Selection.TextRange, text);
        }

        /// <summary>
        /// //////////////////////////////////// использование только при Run (Для реализации отладчика) ////////////////////////////////////////////////////
        /// Замаркировать определённые строки (эти строки при этом выделяются). 
        /// Используется только для Run (когда Mode.Execute и при этом пользователь одновременно запустил Debug Mode!!!) (для отладчика)
        /// </summary>
        /// <param name="startLine">Строка, с которой начинается выделение текста (и с которой будет отображаться маркер)</param>
        /// <param name="endline">строка, до которой выделяется текст</param>
        /// <param name="startColumn">столбец, с которого начинается выделение текста</param>
        /// <param name="endColumn">столбец, до которого выделяется текст</param>
        public void MarkText(int startLine, int endline, int startColumn, int endColumn)
        {
            // Lines and columns here are one-based. A start line after the end line is ignored.
            if (startLine > endline) return;
            if (startLine - 1 >= 0 || startLine - 1 <= editor.Document.CurrentSnapshot.Lines.Count)
            {
                // Stored before scrolling, so it holds the new start line even when the range
                // below cannot be built.
                MarkTextStartLine = startLine;
                // The view is scrolled so the start line lands about mid-view: half the fully
                // visible line count is subtracted from the line's zero-based index. Example: with
                // 30 visible lines, startLine 40 gives MoveToLine(24). Any start line whose result
                // is not above 0 scrolls to the top.
                int middleVisibleLine = editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2; // середина видимой зоны редактора в виде строк
                if (startLine - 1 - middleVisibleLine > 0)
                {
                    MoveToLine(startLine - 1 - middleVisibleLine);
                }
                else
                {
                    MoveToLine(0);
                }
                // The previous statement marker is cleared first, so a failure below leaves no
                // marker at all.
                editor.Document.IndicatorManager.CurrentStatement.Clear();
                try
                {
                    // Each offset is the line's start plus the one-based column minus one.
                    // Example: a start line beginning at offset 10 with startColumn 5 gives 14.
                    // Out-of-range lines make the indexer throw, and the catch drops the mark
                    // silently.
                    TextRange currentRange = new TextRange(editor.Document.CurrentSnapshot.Lines[startLine - 1].TextRange.StartOffset + startColumn - 1, editor.Document.CurrentSnapshot.Lines[endline - 1].StartOffset + endColumn - 1);
                    TextSnapshotRange currentRange2 = new TextSnapshotRange(editor.Document.CurrentSnapshot, currentRange);
                    editor.Document.IndicatorManager.CurrentStatement.SetInstance(currentRange2);
                    TextSnapshotOffset textOffset = new TextSnapshotOffset(editor.Document.CurrentSnapshot, currentRange.StartOffset);
                    // Expands any collapsed outlining node that holds the start, so the marked
                    // statement is not hidden.
                    editor.Document.OutliningManager.EnsureExpanded(textOffset);
                }
                catch { }
            }
        }

        /// <summary>
        /// Перестать маркировать строки (использование только при Run - при Debug) (для отладчика)
        /// </summary>
        public void CancelMarkText()
        {
            // Clears the statement marker and resets MarkTextStartLine to -1, the "nothing marked"
            // value.
            editor.Document.IndicatorManager.CurrentStatement.Clear();
            MarkTextStartLine = -1;
        }

        /// <summary>
        /// Получить текст начиная с определённой строки и по определённую строку (для реализации режима отладчика)
        /// </summary>
        /// <param name="startLine">Начальная строка</param>
        /// <param name="endLine">Конечная строка</param>
        /// <returns>Выбранный в указанной области текст</returns>
        public string GetTextByLines(int startLine, int endLine)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (editor.Document.CurrentSnapshot.Lines.Count > endLine && startLine >= 0 && startLine <= endLine)
            {
                for (int i = startLine; i < endLine; i++)
                {
                    stringBuilder.AppendLine(editor.Document.CurrentSnapshot.Lines[i].Text);
                }
                stringBuilder.Append(editor.Document.CurrentSnapshot.Lines[endLine].Text);
            }
            return stringBuilder.ToString();
        }
        #endregion

        #region Методы для контекстного меню (PopUp)

        #region Методы управления всплывающим меню
        private void PopupMenu_Popup(object sender, EventArgs e)
        {
            // While popUpShown is true, Editor_ViewMouseHover keeps reporting hovered text even
            // outside Debug mode.
            popUpShown = true;
        }
        private void PopupMenu_CloseUp(object sender, EventArgs e)
        {
            popUpShown = false;
        }
        #endregion

        /// <summary>
        /// Фильтр для показа PopUp меню
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button builds the menu, and only if a margin click has not just
            // blocked it through the one-shot gate.
            if (e.Button == MouseButtons.Right)
            {
                if (!CanShowPopUpMenu)
                {
                    return;
                }

                // A non-empty selection is what enables Cut and Copy below.
                bool selected = editor.ActiveView.Selection.TextRange.Length != 0;
                // All links are dropped and rebuilt each time, so enabled states reflect the
                // current selection, undo history, ReadOnly and Mode.
                popupMenu.ClearLinks();

                // Raised before any item is built, so handlers can still change PopUpItems or
                // other state that the rest of this method reads.
                BeforePopUpShown?.Invoke(this, new EventArgs());

                //Отменить)
                BarItem item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.отменить, 0)
                {
                    Enabled = editor.Document.UndoHistory.CanUndo && !ReadOnly // если есть что отменить и тект редактируемый
                };
                item.ItemClick += UndoClick;
                // The second argument starts a new group, drawing a separator above the item;
                // false keeps the item in the current group. Icon indexes 0 to 14 follow the order
                // of the collection filled in InitializeComponent.
                popupMenu.ItemLinks.Add(item, true);

                //Повторить)
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.повторить, 1)
                {
                    Enabled = editor.Document.UndoHistory.CanRedo && !ReadOnly
                };
                item.ItemClick += RedoClick;
                popupMenu.ItemLinks.Add(item, false);

                //Вырезать)
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.вырезать, 2)
                {
                    Enabled = selected && !ReadOnly // если что-то выделено и текст редактируемый
                };
                item.ItemClick += CutClick;
                popupMenu.ItemLinks.Add(item, true);

                //Копировать)
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.копировать, 3)
                {
                    Enabled = selected
                };
                item.ItemClick += CopyClick;
                popupMenu.ItemLinks.Add(item, false);

                //Вставить)
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.вставить, 4)
                {
                    Enabled = true
                };
                item.ItemClick += PasteClick;
                popupMenu.ItemLinks.Add(item, false);

                //Удалить)
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.удалить, 5)
                {
                    Enabled = true
                };
                item.ItemClick += DeleteClick;
                popupMenu.ItemLinks.Add(item, false);

                //Закомментировать)
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.закомментировать, 6)
                {
                    ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.K),
                    Enabled = !ReadOnly
                };
                item.ItemClick += CommentClick;
                popupMenu.ItemLinks.Add(item, true);

                //Отменить комментирование)
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.отменить_комментирование, 7)
                {
                    ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.U),
                    Enabled = !ReadOnly
                };
                item.ItemClick += UncommentClick;
                popupMenu.ItemLinks.Add(item, false);

                //Автоформатирование
                if (Language == Language.CSharpAddon)
                {
                    item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.автоформатирование, 14)
                    {
                        ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.M),
                        Enabled = !ReadOnly
                    };
                    item.ItemClick += (s, a) => { AutoFormatTheCode(); };
                    popupMenu.ItemLinks.Add(item, false);
                }

                //Нумерация строк)
                item = new BarCheckItem(barManager, LineNumberMarginVisible)
                {
                    Caption = CyneRex_SyntaxEditorStringResources.нумерация_строк,
                    ImageIndex = 8
                };
                // The check state is taken from the current margin setting when the menu is built,
                // and the click flips the property itself.
                item.ItemClick += LineNumberMarginItemClick;
                popupMenu.ItemLinks.Add(item, true);

                //Перенос текста)
                item = new BarCheckItem(barManager, WordWrap == EditorWordWrap.Word)
                {
                    Caption = CyneRex_SyntaxEditorStringResources.перенос_строк,
                    ImageIndex = 9
                };
                item.ItemClick += WordWrapItemClick;
                popupMenu.ItemLinks.Add(item, false);

                //Быстрая проверка)
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.быстрая_проверка, 10)
                {
                    ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Shift | Keys.D),
                    Visibility = mode == EditorMode.Debug ? BarItemVisibility.Always : BarItemVisibility.Never,
                    Enabled = mode == EditorMode.Debug
                };
                // Kept in the menu but hidden and disabled outside Debug mode, so the link count
                // stays the same in every mode.
                item.ItemClick += QuickWatchClick;
                popupMenu.ItemLinks.Add(item, true);

                //Перейти к строке)
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.перейти_к_строке, 11)
                {
                    Enabled = LinesCount > 0,
                    ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.G)
                };
                item.ItemClick += GoToLineClick;
                popupMenu.ItemLinks.Add(item, true);

                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.перейти_к_столбцу, 11)
                {
                    Enabled = LinesCount > 0
                };
                item.ItemClick += GoToLineClick;

                // Поиск
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.поиск, 12)
                {
                    ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.F)
                };
                item.ItemClick += FindClick;
                popupMenu.ItemLinks.Add(item, true);

                // Заменить
                item = new BarButtonItem(barManager, CyneRex_SyntaxEditorStringResources.замена, 13)
                {
                    ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.H),
                    Enabled = !ReadOnly
                };
                item.ItemClick += ReplaceClick;
                popupMenu.ItemLinks.Add(item, false);

                // Custom items are inserted at their stored index in list order, so a later
                // insertion can push an earlier one down. An index at or past the current link
                // count appends. Example: the built-in items make 14 links, or 15 with
                // auto-formatting. An item with index 2 lands before Cut, and one with index 40
                // goes last.
                foreach (var elem in PopUpItems)
                {
                    if (elem.Index < popupMenu.ItemLinks.Count)
                    {
                        popupMenu.ItemLinks.Insert(elem.Index, elem.Control);
                    }
                    else
                    {
                        popupMenu.ItemLinks.Add(elem.Control);
                    }
                }

                // Opened at the mouse pointer's screen position.
                popupMenu.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Отменить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UndoClick(object sender, ItemClickEventArgs e)
        {
            // Checked again at click time, so the call is skipped when the history is empty.
            if (editor.Document.UndoHistory.CanUndo)
            {
                editor.Document.UndoHistory.Undo();
            }
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Повторить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RedoClick(object sender, ItemClickEventArgs e)
        {
            if (editor.Document.UndoHistory.CanRedo)
            {
                editor.Document.UndoHistory.Redo();
            }
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Вырезать
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CutClick(object sender, ItemClickEventArgs e)
        {
            // Cut, copy and paste go through the view's clipboard commands, so they act on the
            // view's current selection.
            editor.ActiveView.CutToClipboard();
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Копировать
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyClick(object sender, ItemClickEventArgs e)
        {
            editor.ActiveView.CopyToClipboard();
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Вставить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PasteClick(object sender, ItemClickEventArgs e)
        {
            editor.ActiveView.PasteFromClipboard();
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Удалить
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteClick(object sender, ItemClickEventArgs e)
        {
            // Delete, comment and uncomment run as view edit actions. Comment and uncomment are
            // the same commands the Ctrl+K and Ctrl+U shortcuts below use.
            editor.ActiveView.ExecuteEditAction(EditorCommands.Delete);
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Закомментировать
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommentClick(object sender, ItemClickEventArgs e)
        {
            editor.ActiveView.ExecuteEditAction(EditorCommands.CommentLines);
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Отменить комментирование
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UncommentClick(object sender, ItemClickEventArgs e)
        {
            editor.ActiveView.ExecuteEditAction(EditorCommands.UncommentLines);
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Перейти к строке
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GoToLineClick(object sender, ItemClickEventArgs e)
        {
            ShowGoToLineForm();
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Поиск
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindClick(object sender, ItemClickEventArgs e)
        {
            ShowFindAndReplace(true);
        }

        /// <summary>
        /// Действие при нажатии ПКМ – Замена
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReplaceClick(object sender, ItemClickEventArgs e)
        {
            ShowFindAndReplace(false);
        }

        /// <summary>
        /// Событие при работе с окном поиска (обработчик событий)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindReplaceForm_OnFindAndReplaceAction(object sender, FindAndReplaceActionArgs e)
        {
            // Handles every action the find form raises, using the options the form supplies. For
            // the find and replace-next operations, a hit causes the selection start to be
            // scrolled into view. Any exception from the searcher ends handling with no message.
            ISearchResultSet searchResult;
            switch (e.Operation)
            {
                case SearchOperationType.FindNext: // операция поиска

                    try
                    {
                        searchResult = editor.ActiveView.Searcher.FindNext(e.Options);
                        if (searchResult != null && searchResult.Results.Count > 0 && editor.ActiveView.Scroller != null)
                        {
                            if (editor.ActiveView.Selection?.StartPosition != null)
                            {
                                editor.ActiveView.Scroller.ScrollIntoView(new TextPosition(editor.ActiveView.Selection.StartPosition));
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    // Zero results give a message owned by the find form, so it appears over that
                    // form. A null result shows nothing.
                    if (searchResult != null && searchResult.Results.Count == 0)
                    {
                        XtraMessageBox.Show(findReplaceForm, CyneRex_SyntaxEditorStringResources.совпадений_не_найдено, "ProjectMaker", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }

                    break;

                case SearchOperationType.ReplaceNext: // операция замены
                    try
                    {
                        searchResult = editor.ActiveView.Searcher.ReplaceNext(e.Options);
                        // Same flow as the find branch, but through the searcher's ReplaceNext.
                        if (searchResult != null && searchResult.Results.Count > 0 && editor.ActiveView.Scroller != null)
                        {
                            if (editor.ActiveView.Selection?.StartPosition != null)
                            {
                                editor.ActiveView.Scroller.ScrollIntoView(new TextPosition(editor.ActiveView.Selection.StartPosition));
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    if (searchResult != null && searchResult.Results.Count == 0)
                    {
                        XtraMessageBox.Show(findReplaceForm, CyneRex_SyntaxEditorStringResources.совпадений_не_найдено, "ProjectMaker", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }

                    break;

                case SearchOperationType.ReplaceAll: //операция замены всех вхождений
                    try
                    {
                        // Replacing all does no scrolling. Zero results report that nothing
                        // matched and return; otherwise the number of entries in the result set is
                        // shown as the replacement count.
                        searchResult = editor.ActiveView.Searcher.ReplaceAll(e.Options);
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    if (searchResult != null && searchResult.Results.Count == 0)
                    {
                        XtraMessageBox.Show(findReplaceForm, CyneRex_SyntaxEditorStringResources.совпадений_не_найдено, "ProjectMaker", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    XtraMessageBox.Show(findReplaceForm,
                        String.Format(CyneRex_SyntaxEditorStringResources.выполнено_замен_0, searchResult.Results.Count), "ProjectMaker", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    break;
            }
        }

        /// <summary>
        /// Событие при нажатии ПКМ – Отображать ли нумерацию строк
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LineNumberMarginItemClick(object sender, ItemClickEventArgs e)
        {
            // Flips the margin setting that the menu's check item was built from.
            LineNumberMarginVisible = !LineNumberMarginVisible;
        }

        /// <summary>
        /// В программе отображает враппинг текста в редакторе в виде тогл-кнопки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WordWrapItemClick(object sender, ItemClickEventArgs e)
        {
            // Flips between word wrapping and none. Any wrap value other than Word counts as off
            // and becomes Word.
            WordWrap = WordWrap == EditorWordWrap.Word ? EditorWordWrap.None : EditorWordWrap.Word;
        }

        /// <summary>
        /// Событие нажатия кнопки QuickWatch при нажатии ПКМ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuickWatchClick(object sender, ItemClickEventArgs e)
        {
            // Only raises the event; the handler decides what a quick watch shows.
            QuickWatchPressed?.Invoke(this, new EventArgs());
        }
        #endregion

        #region Обработка горячих клавиш редактора

        /// <summary>
        /// Событие при нажатии клаващи (обработчик)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+G, F, H, K and U require Ctrl alone, because Modifiers must equal Control
            // exactly, so Ctrl+Shift+F does nothing here. D and M test flags instead and also fire
            // with extra keys held; D needs Shift as well.
            switch (e.KeyCode)
            {
                // Ctrl+G (Перейти к строчке)
                case Keys.G:
                    // Opens the dialog only while UseAutoGoToLine is true; with it false, Ctrl+G
                    // does nothing here.
                    if (e.Modifiers == Keys.Control && UseAutoGoToLine)
                    {
                        ShowGoToLineForm();
                    }

                    break;

                // Ctrl+F (Поиск)
                case Keys.F:
                    if (e.Modifiers == Keys.Control)
                    {
                        // Ctrl+F and Ctrl+H share ShowFindAndReplace, which refuses the replace
                        // view on a read-only document.
                        ShowFindAndReplace(true);
                    }

                    break;

                // Ctrl+H (Заменить)
                case Keys.H:
                    if (e.Modifiers == Keys.Control)
                    {
                        ShowFindAndReplace(false);
                    }

                    break;

                // Ctrl+K (Закомментировать)
                case Keys.K:
                    if (e.Modifiers == Keys.Control)
                    {
                        // The handlers ignore their arguments, so null is passed.
                        CommentClick(null, null);
                    }

                    break;

                // Ctrl+U (Раскомментировать)
                case Keys.U:
                    if (e.Modifiers == Keys.Control)
                    {
                        UncommentClick(null, null);
                        // Marked handled so the key is not processed further by the editor; no
                        // other shortcut here does this.
                        e.Handled = true;
                    }

                    break;

                // Ctrl+Shift+D (Быстрая проверка)
                case Keys.D:
                    if (e.Control && e.Shift)
                    {
                        // Raised regardless of Mode, unlike the menu item, which is enabled only
                        // in Debug mode.
                        QuickWatchPressed?.Invoke(this, new EventArgs());
                    }
                    break;

                // Ctrl+M Автоформатирование
                case Keys.M:
                    if (e.Control)
                    {
                        // Limited to the C# add-on language, the same rule the menu uses.
                        if (Language == Language.CSharpAddon)
                        {
                            AutoFormatTheCode();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Автоформатирование кода в определённых случаях. Не потокобезопасный метод.
        /// </summary>
        private void AutoFormatTheCode()
        {
            // Runs only when the document's language provides a CSharpTextFormatter; otherwise
            // nothing happens. Each call sets opening braces to go on new lines, and the whole
            // snapshot range is formatted as one range.
            if (editor.Document?.Language?.GetService<ITextFormatter>() is CSharpTextFormatter formatter)
            {
                formatter.IsOpeningBraceOnNewLine = true;
                formatter.Format(editor.Document.CurrentSnapshot,
                    TextPositionRange.CreateCollection(editor.Document.CurrentSnapshot.SnapshotRange.PositionRange, false));
            }
        }
        #endregion

        /// <summary>
        /// Запустить событие при нажатии + активации редактора
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_GotFocus(object sender, EventArgs e)
        {
            // Re-raises the inner editor's focus events as this control's own GotFocus and
            // LostFocus, so handlers attached to the wrapper see them.
            OnGotFocus(e);
        }

        /// <summary>
        /// Запустить событие при потере фокуса + деактивации редактора
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_LostFocus(object sender, EventArgs e)
        {
            OnLostFocus(e);
        }

        /// <summary>
        /// Фильтр обработки кликов мыши (отвечает за реакцию редактора на клики мыши)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_ViewMouseDown(object sender, MouseEventArgs e)
        {
            // Runs only while CanUseDebug is true, and only clicks that hit a view margin count.
            if (CanUseDebug)
            {
                try
                {
                    var hitTestResult = editor.HitTest(e.Location);
                    if (hitTestResult.Type == HitTestResultType.ViewMargin)
                    {
                        // Left or middle clicks in the margin keyed "Indicator" go on. Any click
                        // on another margin, or a right click on any margin, blocks the context
                        // menu through the one-shot gate and stops here. The gate stays closed
                        // until the next right mouse-up reads it.
                        if (hitTestResult.ViewMargin.Key != "Indicator" || e.Button == MouseButtons.Right)
                        { CanShowPopUpMenu = false; return; }
                        // Clicks where no view line exists under the pointer are ignored.
                        if (editor.ActiveView.GetViewLine(e.Y, LocationToPositionAlgorithm.ClosestCharacterBoundary) != null)
                        {
                            // With nothing selected, the clicked line is chosen: the selection
                            // moves to the hit offset, past the indentation and on to line end. An
                            // existing selection is used as it is.
                            if (editor.ActiveView.Selection.Length == 0)
                            {
                                editor.ActiveView.Selection.StartOffset = hitTestResult.Offset;
                                editor.ActiveView.Selection.MoveToLineStartAfterIndentation();
                                editor.ActiveView.Selection.SelectToLineEnd();

                                // Blank or whitespace-only lines give an empty selection and get
                                // no breakpoint.
                                if (editor.ActiveView.Selection.Length == 0)
                                {
                                    return;
                                }

                                // A line whose content starts with "//" gets no breakpoint, and
                                // the selection is collapsed again.
                                if (editor.ActiveView.SelectedText.StartsWith("//"))
                                {
                                    editor.ActiveView.Selection.EndOffset = editor.ActiveView.Selection.StartOffset;
                                    return;
                                }
                            }

                            // Toggle adds or removes the breakpoint over the selected range. Hosts
                            // are then told through BreakpointsChanged, and the selection is
                            // collapsed onto its start. Any exception in this path is swallowed.
                            editor.Document.IndicatorManager.Breakpoints.Toggle(editor.ActiveView.Selection.SnapshotRange);
                            BreakpointsChanged?.Invoke(this, new EventArgs());
                            editor.ActiveView.Selection.EndOffset = editor.ActiveView.Selection.StartOffset;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Обработка событий при наведении мыши над редактором
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Editor_ViewMouseHover(object sender, EventArgs e)
        {
            // Goes on only while hover reports are on, which is Debug mode, or while the popup
            // menu is open.
            if (!useShowSelectText && !popUpShown) { return; }
            // The screen mouse position is turned into editor client coordinates, then text-area
            // coordinates, then a document position and offset; -1 means no text is under the
            // pointer.
            Point pointToClient = editor.PointToClient(Control.MousePosition);
            Point currentPoint = editor.ActiveView.TransformToTextArea(pointToClient);
            TextPosition currentTextPos = editor.ActiveView.LocationToPosition(currentPoint, LocationToPositionAlgorithm.CaretBiasing);
            int currentOffset = editor.ActiveView.PositionToOffset(currentTextPos);
            if (currentOffset != -1)
            {
                // The pattern comes from a string resource. A hovered word that matches it in full
                // starts a leftward walk; any other word is reported as it is.
                Regex reg = new Regex(CyneRex_SyntaxEditorStringResources.azaz09аяая);
                string curMatch = editor.Document.CurrentSnapshot.GetWordText(currentOffset);
                StringBuilder curResult = new StringBuilder();

                if (reg.Match(curMatch).Value == curMatch)
                {
                    // Walks left one word at a time, each step moving the offset to just before
                    // the current word's start, and prepends every word that fully matches the
                    // pattern or is ".". Example: hovering "Name" in "obj.Name" collects "Name",
                    // ".", then "obj" to give "obj.Name", provided both names match the pattern.
                    while (currentTextPos.Character != -1 && currentOffset > -1)
                    {
                        curMatch = editor.Document.CurrentSnapshot.GetWordText(currentOffset);
                        TextRange textRange = editor.Document.CurrentSnapshot.GetWordTextRange(currentOffset);
                        currentOffset = Math.Min(currentOffset - 1, textRange.FirstOffset - 1);

                        // Stops at whitespace, at a non-matching token other than ".", or when the
                        // word equals the text gathered so far.
                        if (string.IsNullOrWhiteSpace(curMatch) || curMatch == curResult.ToString() || (curMatch != "." && reg.Match(curMatch).Value != curMatch)) { break; }
                        curResult.Insert(0, curMatch);
                    }
                }
                else
                {
                    curResult.Append(curMatch);
                }

                curMatch = curResult.ToString();
                if (!String.IsNullOrWhiteSpace(curMatch))
                {
                    TextPosition pos = editor.ActiveView.OffsetToPosition(Math.Max(currentOffset, 0));
                    int newInd = -1;
                    int beginLine = editor.ActiveView.VisibleViewLines[0].StartPosition.Line;
                    if (pos.Line >= beginLine)
                    {
                        newInd = pos.Line - beginLine;
                    }

                    Point p = newInd != -1 ? editor.PointToScreen(new Point(pointToClient.X, editor.ActiveView.DefaultLineHeight * (newInd + 1))) : new Point(Cursor.Position.X, Cursor.Position.Y);
                    // Hosts receive the gathered text and the screen point through TextFocused.
                    TextFocused?.Invoke(this, new TextFocusedArgs(curMatch, p));
                }
            }
        }

        /// <summary>
        /// Disposing the container also disposes the popup menu, bar manager and image collection
        /// it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and wires the editor's KeyDown, MouseDown, MouseHover and
        /// MouseUp handlers and the menu's Popup and CloseUp handlers. The icon order set here
        /// fixes the indexes 0 to 14 used in Editor_MouseUp. The editor's search overlay key
        /// bindings are turned off, and Ctrl+F and Ctrl+H are handled in Editor_KeyDown instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.editor = new ZSyntaxEditor();
            this.popupMenu = new PopupMenu(this.components);
            this.barManager = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.svgImageCollection = new SvgImageCollection(this.components);
            ((ISupportInitialize)(this.popupMenu)).BeginInit();
            ((ISupportInitialize)(this.barManager)).BeginInit();
            ((ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // editor
            // 
            this.editor.AllowDrop = true;
            this.editor.CanSplitHorizontally = false;
            this.editor.CaretOffset = 0;
            this.editor.Dock = DockStyle.Fill;
            this.editor.Document.OutliningMode = OutliningMode.Automatic;
            this.editor.HasSearchOverlayPaneKeyBindings = false;
            this.editor.HorizontalScrollBarVisibility = EditorScrollBarVisibility.Auto;
            this.editor.Location = new Point(0, 0);
            this.editor.Name = "editor";
            this.editor.PlaceholderFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.editor.PlaceholderPadding = new Padding(3);
            this.editor.SelectedText = "";
            this.editor.Size = new Size(484, 233);
            this.editor.TabIndex = 0;
            this.editor.VerticalScrollBarVisibility = EditorScrollBarVisibility.Auto;
            this.editor.WordWrap = EditorWordWrap.None;
            this.editor.KeyDown += new KeyEventHandler(this.Editor_KeyDown);
            this.editor.MouseDown += new MouseEventHandler(this.Editor_ViewMouseDown);
            this.editor.MouseHover += new EventHandler(this.Editor_ViewMouseHover);
            this.editor.MouseUp += new MouseEventHandler(this.Editor_MouseUp);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.CloseUp += new EventHandler(this.PopupMenu_CloseUp);
            this.popupMenu.Popup += new EventHandler(this.PopupMenu_Popup);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.svgImageCollection;
            this.barManager.MaxItemId = 4;
            this.barManager.UseAltKeyForMenu = false;
            this.barManager.UseF10KeyForMenu = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new Size(484, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 233);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new Size(484, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new Size(0, 233);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(484, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new Size(0, 233);
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("codeEditorUndo", "codeEditorUndo", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorRedo", "codeEditorRedo", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorCut", "codeEditorCut", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorCopy", "codeEditorCopy", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorPaste", "codeEditorPaste", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorDelete", "codeEditorDelete", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorComment", "codeEditorComment", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorUncomment", "codeEditorUncomment", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorNumbers", "codeEditorNumbers", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorWrapText", "codeEditorWrapText", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorQuickWatch", "codeEditorQuickWatch", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorGoToLine", "codeEditorGoToLine", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorSearch", "codeEditorSearch", typeof(Properties.Resources));
            this.svgImageCollection.Add("codeEditorReplace", "codeEditorReplace", typeof(Properties.Resources));
            this.svgImageCollection.Add("Auto-formatting", "Auto_formatting", typeof(Properties.Resources));
            // 
            // CodeEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.editor);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CodeEditor";
            this.Size = new Size(484, 233);
            ((ISupportInitialize)(this.popupMenu)).EndInit();
            ((ISupportInitialize)(this.barManager)).EndInit();
            ((ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
