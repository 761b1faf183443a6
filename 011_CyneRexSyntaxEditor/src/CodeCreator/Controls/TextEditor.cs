using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using CyneRex.SyntaxEditor.CodeCreator.Args;
using CyneRex.SyntaxEditor.CodeCreator.Types;
using CyneRex.SyntaxEditor.DotNetResolver;
using CyneRex.SyntaxEditor.Helpers;
using CyneRex.SyntaxEditor.MacrosEditor;
using CyneRex.SyntaxEditor.Properties;
using CyneRex.SyntaxEditor.Types;

namespace CyneRex.SyntaxEditor.CodeCreator.Controls
{
	/// <summary>
	/// Представляет расширенный текстовый редактор
	/// </summary>
	public partial class TextEditor : DevExpress.XtraEditors.XtraUserControl
	{
		#region Поля
		/// <summary>
		/// Хранит язык программирования в виде представления языка в .NET
		/// </summary>
		private CyneRex.SyntaxEditor.Types.Language language;

		/// <summary>
		/// Хранит путь к папке с ресурсами редактора
		/// </summary>
		private string editorPath;

		/// <summary>
		/// Хранит ссылки на файлы для текущего проекта
		/// </summary>
		private readonly List<string> references;

		/// <summary>
		/// Хранит текущий режим работы редактора
		/// </summary>
		private CyneRex.SyntaxEditor.CodeCreator.Types.EditorMode mode;

		/// <summary>
		/// Хранит информацию о необходимости показа всплывающих окон о переменных
		/// </summary>
		private bool useShowSelectText;

		/// <summary>
		/// Хранит информацию о том, отображается ли сейчас всплывающее меню
		/// </summary>
		private bool popUpShown;

		/// <summary>
		/// Содержит фрагменты кода стандартной библиотеки
		/// </summary>
		private ICodeSnippetFolder cSharpCodeSnippetFolder;
		#endregion

		#region Свойства
		/// <summary>
		/// Возвращает менеджер отображения
		/// </summary>
		public BarManager Manager
		{
			get
			{
				return this.barManager;
			}
		}

		/// <summary>
		/// Возвращает или задает настройки редактора
		/// </summary>
		public TextEditorSettings TextEditorSettings { get; set; }

		/// <summary>
		/// Возвращает или задает язык программирования текущего проекта
		/// </summary>
		[Bindable(true)]
		[Category("Настройки")]
		[DefaultValue(CyneRex.SyntaxEditor.Types.Language.None)]
		public CyneRex.SyntaxEditor.Types.Language Language
		{
			get
			{
				return this.language;
			}

			set
			{
				this.language = value;
				// The snippet folder is loaded before LoadLanguageDefinition runs, because setting
				// the document language raises Editor_DocumentLanguageChanged, and that handler
				// attaches this folder to the new C# language. The folder is reloaded on every
				// language change, whatever the language.
				this.cSharpCodeSnippetFolder = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.CodeSnippetFolder.LoadFrom(Path.Combine(Application.StartupPath, this.EditorPath, "Snippets\\C#"), "C#");
				this.LoadLanguageDefinition();
				// The type and member navigation list above the editor is hidden only for Php.
				// Every other language, None included, keeps it visible.
				this.typeMemberDropDownList.Visible = value == CyneRex.SyntaxEditor.Types.Language.Php ? false : true;
			}
		}

		/// <summary>
		/// Возвращает и задает идентификатор проекта
		/// </summary>
		public string ProjectId
		{
			get
			{
				return this.projectId;
			}
			set
			{
				this.projectId = value;
				// The language cache is registered again each time the id is assigned.
				// LoadLanguageDefinition also registers it for CSharpAddon when an id is already
				// set, so the order of setting ProjectId and Language does not matter.
				LanguageHelper.RegisterCacheForDotNetLanguage(this.editor, value);
			}
		}

		/// <summary>
		/// Возвращает и задает информацию о том, доступно ли редактирования файла
		/// </summary>
		[Bindable(true)]
		[Category("Настройки")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get
			{
				return this.editor.Document.IsReadOnly;
			}

			set
			{
				this.editor.Document.IsReadOnly = value;
			}
		}

		/// <summary>
		/// Возвращает и задает режим работы редактора
		/// </summary>
		[Bindable(true)]
		[Category("Настройки")]
		[DefaultValue(CyneRex.SyntaxEditor.CodeCreator.Types.EditorMode.None)]
		public CyneRex.SyntaxEditor.CodeCreator.Types.EditorMode Mode
		{
			get
			{
				return this.mode;
			}

			set
			{
				try
				{
					// Each mode pairs a read-only state with hover reporting. Only Debug sends
					// hovered words to OnTextFocused. Debug and Execute lock the document, while
					// Edit and any other value unlock it.
					switch (value)
					{
						case CyneRex.SyntaxEditor.CodeCreator.Types.EditorMode.Edit:
							this.mode = value;
							this.ReadOnly = false;
							this.useShowSelectText = false;
							break;
						case CyneRex.SyntaxEditor.CodeCreator.Types.EditorMode.Debug:
							this.mode = value;
							this.ReadOnly = true;
							this.useShowSelectText = true;
							break;
						case CyneRex.SyntaxEditor.CodeCreator.Types.EditorMode.Execute:
							this.mode = value;
							this.ReadOnly = true;
							this.useShowSelectText = false;
							break;
						default:
							this.mode = value;
							this.ReadOnly = false;
							this.useShowSelectText = false;
							break;
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Возвращает и задает путь до папки с ресурсами редактора
		/// </summary>
		[Bindable(true)]
		[Category("Настройки")]
		[DefaultValue("CodeEditor\\")]
		public string EditorPath
		{
			get
			{
				return this.editorPath;
			}

			set
			{
				this.editorPath = value;
			}
		}

		/// <summary>
		/// Возвращает элемент редактирования кода
		/// </summary>
		[Bindable(true)]
		[Category("Основной редактор")]
		public MacrosEditor.ZSyntaxEditor SyntaxEditor
		{
			get
			{
				// Each read of this property renames the inner control to "SyntaxEditor", so its
				// designer name "editor" does not last once a caller reads it.
				this.editor.Name = nameof(SyntaxEditor);
				return this.editor;
			}
		}

		/// <summary>
		/// Возвращает или задает путь к файлу, с которым работает редактор
		/// </summary>
		[Bindable(true)]
		[Category("Настройки")]
		[DefaultValue("")]
		public string FileName
		{
			get
			{
				return this.editor.Document.FileName;
			}

			set
			{
				this.editor.Document.FileName = value;
				// A null name only clears the document file name. Any other value reloads the text
				// from that file as UTF-8.
				if (value != null)
				{
					this.LoadTextFromFile(value);
				}
			}
		}

		/// <summary>
		/// Возвращает или задает текст, находящийся в строке редактирования
		/// </summary>
		[Bindable(true)]
		[Category("Документ")]
		[DefaultValue("")]
		public string Text
		{
			get
			{
				return this.editor.Document.CurrentSnapshot.Text;
			}

			set
			{
				this.editor.Document.SetText(value);
			}
		}

		/// <summary>
		/// Возвращает или задает текст заголовка текущего документа
		/// </summary>
		[Bindable(true)]
		[Category("Документ")]
		[DefaultValue("")]
		public string HeaderText
		{
			get
			{
				return this.editor.Document.CurrentSnapshot.HeaderText;
			}

			set
			{
				this.editor.Document.SetHeaderAndFooterText(value, this.editor.Document.CurrentSnapshot.FooterText);
			}
		}

		/// <summary>
		/// Возвращает или задает текст нижнего колонтитула текущего документа
		/// </summary>
		[Bindable(true)]
		[Category("Документ")]
		[DefaultValue("")]
		public string FooterText
		{
			get
			{
				return this.editor.Document.CurrentSnapshot.FooterText;
			}

			set
			{
				this.editor.Document.SetHeaderAndFooterText(this.editor.Document.CurrentSnapshot.HeaderText, value);
			}
		}

		/// <summary>
		/// Возвращает или задает список номеров строк, являющихся точками останова
		/// </summary>
		public List<int> Breakpoints
		{
			get
			{
				List<int> result = new List<int>();

				IBreakpointIndicatorManager breakpoints = this.editor.Document.IndicatorManager.Breakpoints;
				if (breakpoints != null && breakpoints.Count > 0)
				{
					foreach (ActiproSoftware.Text.Tagging.TagVersionRange<BreakpointIndicatorTag> range in breakpoints.GetInstances())
					{
						// Breakpoints are tracked against the version in which they were created.
						// Each range is translated to the current snapshot so the zero-based line
						// index follows later edits.
						int lineIndex = range.VersionRange.Translate(this.editor.Document.CurrentSnapshot).StartLine.Index;

						result.Add(lineIndex);
					}
				}

				return result;
			}
			set
			{
				if (value != null)
				{
					IBreakpointIndicatorManager breakpoints = this.editor.Document.IndicatorManager.Breakpoints;
					if (breakpoints != null && breakpoints.Count > 0)
					{
						// Existing breakpoints are removed first, because Toggle flips state.
						// Without the clear, a line that already had a breakpoint would lose it.
						// For the same reason, a line number listed twice ends up with no
						// breakpoint.
						breakpoints.Clear();
					}

					foreach (int num in value)
					{
						this.editor.ActiveView.Selection.CaretPosition = new TextPosition(num, 0);
						// The breakpoint range runs from the first non-indent character to the
						// line end, which is the same range a margin click produces.
						this.editor.ActiveView.Selection.MoveToLineStartAfterIndentation();
						this.editor.ActiveView.Selection.SelectToLineEnd();
						breakpoints.Toggle(this.editor.ActiveView.Selection.SnapshotRange);
						// The selection is collapsed so that the loop leaves no visible selection
						// behind. The caret stays on the last line that was processed.
						this.editor.ActiveView.Selection.EndOffset = this.editor.ActiveView.Selection.StartOffset;
					}
				}
			}
		}

		/// <summary>
		/// Возвращает количество строк в текстовом документе
		/// </summary>
		public int LinesCount
		{
			get
			{
				return this.editor.Document.CurrentSnapshot.Lines.Count;
			}
		}

		/// <summary>
		/// Возвращает текущую строку текстового документа
		/// </summary>
		public int CurrentLine
		{
			get
			{
				return this.editor.ActiveView.Selection.CaretPosition.DisplayLine;
			}
		}

		/// <summary>
		/// Возвращает информацию о возмужности повторить последнее отмененное действие
		/// </summary>
		public bool CanRedo
		{
			get
			{
				return this.editor.Document.UndoHistory.CanRedo;
			}
		}

		/// <summary>
		/// Возвращает информацию о возможности отменить последнее действие
		/// </summary>
		public bool CanUndo
		{
			get
			{
				return this.editor.Document.UndoHistory.CanUndo;
			}
		}

		/// <summary>
		/// Возвращает информацию о возможности выполнить операцию копирования
		/// </summary>
		public bool CanCopy
		{
			get
			{
				return this.editor.ActiveView.Selection.TextRange.Length != 0;
			}
		}

		/// <summary>
		/// Возвращает информацию о возможности выполнить операцию вырезания
		/// </summary>
		public bool CanCut
		{
			get
			{
				return this.editor.ActiveView.Selection.TextRange.Length != 0;
			}
		}

		/// <summary>
		/// Возвращает информацию о возможности выполнить операцию вставки
		/// </summary>
		public bool CanPaste
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Возвращает информацию о возможности выполнить операцию удаления
		/// </summary>
		public bool CanDelate
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Возвращает или задает признак наличия изменений в текущем документе
		/// </summary>
		public bool Modified
		{
			get
			{
				return this.editor.Document.IsModified;
			}

			set
			{
				this.editor.Document.IsModified = value;
			}
		}

		/// <summary>
		/// Возвращает список элементов всплывающего меню редактора
		/// </summary>
		public List<PopUpItem> PopUpItems { get; private set; }
		#endregion

		#region События
		/// <summary>
		/// Происходит при изменении состояния возможности повторного выполнения отмененных действий и возможности отмены последнего действия
		/// </summary>
		public event UndoRedoStateChangedEventHandler OnUndoRedoStateChanged;

		/// <summary>
		/// Происходит при изменении признака наличия изменения в документе с момента последнего сохранения
		/// </summary>
		public event TextModifiedChangedEventHandler OnTextModifiedChanged;

		/// <summary>
		/// Происходит при добавлении точки останова
		/// </summary>
		public event BreakpointAddedEventHandler OnBreakpointAdded;

		/// <summary>
		/// Происходит при определении необходимости быстрой проверки текста на стороне обработчика
		/// </summary>
		public event QuickWatchTextDefinedEventHandler OnQuickWatchTextDefined;

		/// <summary>
		/// Происходит при фокусе мыши над определенным текстом
		/// </summary>
		public event TextFocusedEventHandler OnTextFocused;

		/// <summary>
		/// Происходит перед показом всплывающего меню редактора
		/// </summary>
		public event EventHandler<EventArgs> BeforePopUpShown;
		#endregion

		#region Методы 
		/// <summary>
		/// Загружает определение языка для конкретного редактора
		/// </summary>
		private void LoadLanguageDefinition()
		{
			try
			{
				switch (this.language)
				{
					case CyneRex.SyntaxEditor.Types.Language.CSharpAddon:
						ISyntaxLanguage syntaxLanguageCSharpAddon = new ActiproSoftware.Text.Languages.CSharp.Implementation.CSharpSyntaxLanguage();
						this.editor.IsAutoCorrectEnabled = true;
						this.editor.Document.Language = syntaxLanguageCSharpAddon;
						if (!string.IsNullOrWhiteSpace(this.projectId))
						{
							LanguageHelper.RegisterCacheForDotNetLanguage(this.editor, this.projectId);
						}
						break;
					case CyneRex.SyntaxEditor.Types.Language.VBAddon:
						ISyntaxLanguage syntaxLanguageVBAddon = new ActiproSoftware.Text.Languages.VB.Implementation.VBSyntaxLanguage();
						this.editor.IsAutoCorrectEnabled = true;
						this.editor.Document.Language = syntaxLanguageVBAddon;
						break;
					case CyneRex.SyntaxEditor.Types.Language.Assembly:
					case CyneRex.SyntaxEditor.Types.Language.BatchFile:
					case CyneRex.SyntaxEditor.Types.Language.C:
					case CyneRex.SyntaxEditor.Types.Language.Cpp:
					case CyneRex.SyntaxEditor.Types.Language.CSharp:
					case CyneRex.SyntaxEditor.Types.Language.Css:
					case CyneRex.SyntaxEditor.Types.Language.Html:
					case CyneRex.SyntaxEditor.Types.Language.IniFile:
					case CyneRex.SyntaxEditor.Types.Language.Java:
					case CyneRex.SyntaxEditor.Types.Language.JavaScript:
					case CyneRex.SyntaxEditor.Types.Language.Lua:
					case CyneRex.SyntaxEditor.Types.Language.Msil:
					case CyneRex.SyntaxEditor.Types.Language.Pascal:
					case CyneRex.SyntaxEditor.Types.Language.Perl:
					case CyneRex.SyntaxEditor.Types.Language.Php:
					case CyneRex.SyntaxEditor.Types.Language.PowerShell:
					case CyneRex.SyntaxEditor.Types.Language.Python:
					case CyneRex.SyntaxEditor.Types.Language.Rtf:
					case CyneRex.SyntaxEditor.Types.Language.SQL:
					case CyneRex.SyntaxEditor.Types.Language.VB:
					case CyneRex.SyntaxEditor.Types.Language.VBScript:
					case CyneRex.SyntaxEditor.Types.Language.Xaml:
					case CyneRex.SyntaxEditor.Types.Language.Xml:
						this.editor.Document.Language = LanguageHelper.LoadLanguageFromResources(this.language);
						break;
					default:
						this.editor.Document.ResetLanguage();
						break;
				}

				if (this.language == CyneRex.SyntaxEditor.Types.Language.None)
				{
					// Outlining is automatic for every chosen language and off only for None.
					this.editor.Document.OutliningMode = OutliningMode.None;
				}
				else
				{
					this.editor.Document.OutliningMode = OutliningMode.Automatic;
				}
			}
			catch (Exception) 
			{
				// If a language fails to load, the document falls back to plain text instead of
				// passing the error on.
				this.editor.Document.ResetLanguage();
			}
		}

		/// <summary>
		/// Добавляет элемент во всплывающее меню редактора
		/// </summary>
		/// <param name="name">Имя добавляемого элемента</param>
		/// <param name="image">Иконка элемента</param>
		/// <param name="number">Номер добавляемого элемента</param>
		/// <param name="hasChildren">Указывает, может ли элемент содержать дочерние элементы</param>
		/// <returns>Добавленный элемент</returns>
		public BarItem AddItemToPopUp(string name, Image image, int number, bool hasChildren)
		{
			BarItem popUpItem;

			// Custom images are appended after the built-in menu images (indexes 0–8), so a
			// returned index is always at least the number of images already in the collection.
			int imageIndex = this.popUpImageCollection.Images.Add(image);

			if (hasChildren)
			{
				popUpItem = new BarSubItem(this.barManager, name, imageIndex);
				// The number is the position at which the item is inserted into the context menu
				// each time the menu is built. Positions past the end of the menu append the item.
				this.PopUpItems.Add(new PopUpItem(popUpItem, number, true));
				return popUpItem;
			}
			else
			{
				popUpItem = new BarButtonItem(this.barManager, name, imageIndex);
				this.PopUpItems.Add(new PopUpItem(popUpItem, number, true));
				return popUpItem;
			}
		}

		/// <summary>
		/// Удаляет элемент из всплывающего меню редактора
		/// </summary>
		/// <param name="index">Индекс удаляемого элемента</param>
		public void RemovePopUpItemAt(int index)
		{
			if (index >= 0 && index < this.PopUpItems.Count)
			{
				PopUpItem item = this.PopUpItems[index];

				// Removing an image shifts every later image down by one. The loop below lowers
				// the stored indexes of the other custom items above it so each item keeps its own
				// icon.
				this.popUpImageCollection.Images.RemoveAt(item.Control.ImageIndex);

				foreach (var popUpItem in this.PopUpItems)
				{
					if (popUpItem.Control.ImageIndex > item.Control.ImageIndex)
					{
						popUpItem.Control.ImageIndex--;
					}
				}

				this.PopUpItems.Remove(item);
			}
		}

		/// <summary>
		/// Очищает список элементов всплывающего меню редактора
		/// </summary>
		public void ClearPopUpItems()
		{
			// The list is walked backwards so the remaining indexes stay valid while items are
			// being removed.
			for (int i = this.PopUpItems.Count - 1; i >= 0; i--)
			{
				this.RemovePopUpItemAt(i);
			}
		}

		/// <summary>
		/// Перезагружает настройки редактора
		/// </summary>
		public void ReloadSettings()
		{
			this.TextEditorSettings?.SettingsToEditor(this.editor);
		}

		/// <summary>
		/// Загружает текст из файла
		/// </summary>
		/// <param name="path">Путь к файлу</param>
		public void LoadTextFromFile(string path)
		{
			this.LoadTextFromFile(path, Encoding.UTF8);
		}

		/// <summary>
		/// Загружает текст из файла по указанному пути с определенной кодировкой
		/// </summary>
		/// <param name="path">Путь к файлу</param>
		/// <param name="encoding">Кодировка файла</param>
		public void LoadTextFromFile(string path, Encoding encoding)
		{
			this.editor.Document.LoadFile(path, encoding);
		}

		/// <summary>
		/// Сохраняет содержимое редактора в файл по указанному пути
		/// </summary>
		/// <param name="path">Путь к файлу</param>
		public void SaveToFile(string path)
		{
			this.SaveToFile(path, Encoding.UTF8);
		}

		/// <summary>
		/// Сохраняет содержимое редактора в файл по указанному пути с опредленной кодировкой
		/// </summary>
		/// <param name="path">Путь к файлу</param>
		/// <param name="encoding">Кодировка файла</param>
		public void SaveToFile(string path, Encoding encoding)
		{
			// Files are always written with CRLF line endings. After saving, the document is
			// marked unmodified, which raises the modified-changed notification.
			this.editor.Document.SaveFile(path, encoding, LineTerminator.CarriageReturnNewline);
			this.editor.Document.IsModified = false;
		}

		/// <summary>
		/// Добавляет ссылку на файл проекта
		/// </summary>
		/// <param name="path">Путь к файлу</param>
		public void AddReference(string path)
		{
			try
			{
				if (this.references.Contains(path) == false && new FileInfo(path).Exists == true)
				{
					this.references.Add(path);
					DotNetResolverCollector.AddExternalReference(projectId, path);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Возвращает содержимое редактора, ограниченное номерами строк, в которых расположены необходимые данные
		/// </summary>
		/// <param name="startLine">Номер начальной строки</param>
		/// <param name="endLine">Номер конечной строки</param>
		/// <returns>Содержимое редактора, ограниченное номерами строк, в которых расположены необходимые данные</returns>
		public string GetTextByLines(int startLine, int endLine)
		{
			StringBuilder sb = new StringBuilder();

			// Both line indexes are zero-based and inclusive. For example, startLine 2 and endLine
			// 4 return lines 2, 3 and 4 joined by newlines, with no trailing newline. Out-of-range
			// or reversed arguments return an empty string.
			if (this.editor.Document.CurrentSnapshot.Lines.Count > endLine && startLine >= 0 && startLine <= endLine)
			{
				for (int i = startLine; i < endLine; i++)
				{
					sb.AppendLine(this.editor.Document.CurrentSnapshot.Lines[i].Text);
				}

				sb.Append(this.editor.Document.CurrentSnapshot.Lines[endLine].Text);
			}

			return sb.ToString();
		}

		/// <summary>
		/// "Проматывает" текст в редакторе к указанной строке
		/// </summary>
		/// <param name="LineIndex">Номер строки</param>
		public bool MoveToLine(int LineIndex)
		{
			bool result = false;

			// The method returns false when the index is past the last line. In that case it does
			// not scroll.
			if (this.editor.Document.CurrentSnapshot.Lines.Count > LineIndex)
			{
				this.editor.ActiveView.Scroller.ScrollTo(new TextViewScrollState(new TextPosition(LineIndex, 0)));
				result = true;
			}

			return result;
		}

		/// <summary>
		/// "Проматывает" текст в редакторе к концу
		/// </summary>
		public void MoveToEnd()
		{
			this.editor.ActiveView.Scroller.ScrollToDocumentEnd();
		}

		/// <summary>
		/// Находит номера строк, в которых есть, содержится необходимый текст
		/// </summary>
		/// <param name="text">Текст для поиска</param>
		/// <returns>Список индексов строк, в которых есть необходимый</returns>
		public System.Collections.Generic.List<int> FindLine(string text)
		{
			System.Collections.Generic.List<int> findedIndexList = new System.Collections.Generic.List<int>();

			for (int i = 0; i < this.editor.Document.CurrentSnapshot.Lines.Count; i++)
			{
				if (this.editor.Document.CurrentSnapshot.Lines[i].Text.Contains(text))
				{
					findedIndexList.Add(i);
				}
			}

			return findedIndexList;
		}

		/// <summary>
		/// Фрагментирует текущий код
		/// </summary>
		/// <param name="headerText">Заголовок фрагмента</param>
		/// <param name="footerText">Колонтитул фрагмента</param>
		public void FragmentCode(string headerText, string footerText)
		{
			// Header and footer text are applied only for the CSharpAddon language. For other
			// languages the call does nothing.
			if (this.language == CyneRex.SyntaxEditor.Types.Language.CSharpAddon)
			{
				this.editor.Document.SetHeaderAndFooterText(headerText, footerText);
			}
		}

		/// <summary>
		/// Фрагментирует код находящийсяв файлах
		/// </summary>
		/// <param name="path_header">Путь к файлу с заголовком</param>
		/// <param name="path_footer">Путь к файлу с колонтитулом</param>
		public void FragmentCodeFromFile(string path_header, string path_footer)
		{
			if (this.language == CyneRex.SyntaxEditor.Types.Language.CSharpAddon) 
			{
				// The header and footer files are read in the system default ANSI encoding, not in
				// UTF-8 like LoadTextFromFile.
				string header = File.ReadAllText(path_header, Encoding.Default);
				string footer = File.ReadAllText(path_footer, Encoding.Default);
				this.editor.Document.SetHeaderAndFooterText(header, footer);
			}
		}

		/// <summary>
		/// Переходит к указанной строке по номеру 
		/// </summary>
		/// <param name="line">Номер строки для перехода</param>
		public void GoToLine(int line)
		{
			if (line >= 0 && line <= this.editor.Document.CurrentSnapshot.Lines.Count)
			{
				// The view is scrolled so the target line sits near the middle of the screen. For
				// example, with 40 fully visible lines and line 100, the top of the view becomes
				// line 80. Lines closer to the start than half a screen scroll to the top.
				int scrollMagnitude = this.editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2;

				if (line - scrollMagnitude > 0)
				{
					line = line - scrollMagnitude;
				}
				else
				{
					line = 0;
				}

				this.editor.ActiveView.Scroller.ScrollTo(new TextViewScrollState(new TextPosition(line, 0)));
			}
		}

		/// <summary>
		/// Выделяет цветом текст в строках, начиная с указанной строки и символа, до конечной строки и символа
		/// </summary>
		/// <param name="startLine">Начальная строка для выделения текста</param>
		/// <param name="endline">Конечная строка для выделения текста</param>
		/// <param name="startColumn">Позиция символа в начальной строке, начиная с которой будут выделяться символы</param>
		/// <param name="endColumn">Позиция символа в конечной строке, до которой будут выделяться символы</param>
		public void MarkText(int startLine, int endline, int startColumn, int endColumn)
		{
			if (startLine <= endline)
			{
				// Lines and columns here are one-based. Line 1 is snapshot line 0.
				if ((startLine - 1) >= 0 && (endline - 1) < this.editor.Document.CurrentSnapshot.Lines.Count)
				{
					int scrollMagnitude = this.editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2;

					if ((startLine - 1 - scrollMagnitude) > 0)
					{
						this.MoveToLine(startLine - 1 - scrollMagnitude);
					}
					else
					{
						this.MoveToLine(0);
					}

					this.CancelMarkText();

					// The start is the start offset of line startLine-1 plus startColumn-1. For
					// example, line 3 column 5 is the start of line index 2 plus 4. The end is
					// computed the same way from endColumn, so endColumn itself is the first
					// character that is not marked.
					TextRange textRange = new TextRange(this.editor.Document.CurrentSnapshot.Lines[startLine - 1].TextRange.StartOffset + startColumn - 1, this.editor.Document.CurrentSnapshot.Lines[endline - 1].StartOffset + endColumn - 1);

					TextSnapshotRange textSelectionSnapshotRange = new TextSnapshotRange(this.editor.Document.CurrentSnapshot, textRange);
					// The marked range is shown with the current-statement indicator, which holds
					// a single instance, so setting it replaces any earlier mark.
					this.editor.Document.IndicatorManager.CurrentStatement.SetInstance(textSelectionSnapshotRange);
				}
			}
		}

		/// <summary>
		/// Выделяет цветом текст в строке, с указаннонго символа до определенной длины
		/// </summary>
		/// <param name="line">Строка для выделения цветом</param>
		/// <param name="start">Позиция символа в выделяемой строке, начиная с которого будут выделяться символы</param>
		/// <param name="length">Количество символов, которые будут выделены цветом</param>
		public void MarkText(int line, int start, int length)
		{
			// The end column is start+length, so exactly length characters are marked. For
			// example, start 5 and length 3 marks columns 5 to 7.
			this.MarkText(line, line, start, start + length);
		}

		/// <summary>
		/// Выделяет цветом текст в строках, начиная с указанной строки, до конечной
		/// </summary>
		/// <param name="startLine">Начальная строка, с которой необходимо выделить цветом текст</param>
		/// <param name="endLine">Конечная строка, до которой необходимо выделить цветом</param>
		public void MarkText(int startLine, int endLine)
		{
			// Column 1 of startLine to one past the last character of endLine marks the whole lines;
			// a line outside the document marks nothing, as in the four-argument form.
			int endColumn = endLine >= 1 && endLine <= this.editor.Document.CurrentSnapshot.Lines.Count ? this.editor.Document.CurrentSnapshot.Lines[endLine - 1].Text.Length + 1 : 0;
			this.MarkText(startLine, endLine, 1, endColumn);
		}

		/// <summary>
		/// Отменяет выделение фона текста
		/// </summary>
		public void CancelMarkText()
		{
			this.editor.Document.IndicatorManager.Clear<MarkedTextIndicatorTagger, MarkedTextIndicator>();
			this.editor.Document.IndicatorManager.CurrentStatement.Clear();
		}

		/// <summary>
		/// Выделяет всю строку
		/// </summary>
		/// <param name="line">Строка, которую необходимо выделить</param>
		public void SelectText(int line)
		{
			int scrollMagnitude = this.editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2;

			if ((line - 1 - scrollMagnitude) > 0)
			{
				this.MoveToLine(line - 1 - scrollMagnitude);
			}
			else
			{
				this.MoveToLine(0);
			}

			// The line number is one-based, like in MarkText. The whole line is selected except
			// its leading indentation.
			this.editor.ActiveView.Selection.CaretOffset = this.editor.Document.CurrentSnapshot.Lines[line - 1].StartOffset;
			this.editor.ActiveView.Selection.MoveToLineStartAfterIndentation();
			this.editor.ActiveView.Selection.SelectToLineEnd();
		}

		/// <summary>
		/// Выделяет в строке все символы, начиная с определнного, до определеленной длины
		/// </summary>
		/// <param name="line">Одна строка, что необходимо выделить</param>
		/// <param name="start">Символ, с которого начать выделение</param>
		/// <param name="length">Длина выделяемого текста</param>
		public void SelectText(int line, int start, int length)
		{
			// Both line and start are one-based here, so line 1 with start 1 selects from offset
			// 0.
			this.editor.ActiveView.Selection.SelectRange(this.editor.Document.CurrentSnapshot.Lines[line - 1].StartOffset + start - 1, length);
		}

		/// <summary>
		/// Выделяет часть текста, начиная с указанного смещения от начала текста, до указанной длины
		/// </summary>
		/// <param name="startOffset">Смещение для выделения текста</param>
		/// <param name="length">Длина выделенного участка</param>
		public void SelectText(int startOffset, int length)
		{
			int line = this.editor.Document.CurrentSnapshot.Lines.IndexOf(startOffset);
			int scrollMagnitude = this.editor.ActiveView.VisibleViewLines.FullyVisibleCount / 2;
			// The view scrolls only when the offset lies past the first line. The selection is
			// applied in every case.
			if (line > 0)
			{
				if ((line - 1 - scrollMagnitude) > 0)
				{
					this.MoveToLine(line - 1 - scrollMagnitude);
				}
				else
				{
					this.MoveToLine(0);
				}
			}
			this.editor.ActiveView.Selection.SelectRange(startOffset, length);
		}

		/// <summary>
		/// Вставляет текст в текстовый редактор в определенную позицию
		/// </summary>
		/// <param name="text">Текст, который необходимо вставить в документ</param>
		public void SetTextToCaret(string text)
		{
			this.editor.Document.InsertText(TextChangeTypes.Paste, this.editor.ActiveView.Selection.CaretOffset, text);
		}

		/// <summary>
		/// Выполняет действие отступа для необходимой строки
		/// </summary>
		public void Indent()
		{
			this.editor.ActiveView.ExecuteEditAction(EditorCommands.Indent);
		}

		/// <summary>
		/// Выполняет действие удаления отступа для необходимой строки
		/// </summary>
		public void Outdent()
		{
			this.editor.ActiveView.ExecuteEditAction(EditorCommands.Outdent);
		}

		/// <summary>
		/// Выполняет действие закомментирования выделенных строк
		/// </summary>
		public void CommentLines()
		{
			if (this.Language == CyneRex.SyntaxEditor.Types.Language.Php)
			{
				var selection = this.editor.ActiveView.Selection;
				if (selection != null)
				{
					string text = this.editor.Document.CurrentSnapshot.GetSubstring(selection.TextRange);
					// Blank lines are dropped by RemoveEmptyEntries, so the replaced text can have
					// fewer lines than the selection. Every remaining line gets "//" at column 0,
					// ahead of its indentation.
					string[] lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

					for (int i = 0; i < lines.Length; i++)
					{
						lines[i] = string.Format("//{0}", lines[i]);
					}

					// The lines are always rejoined with CRLF, whatever line endings the selection
					// had.
					text = string.Join("\r\n", lines);

					editor.Document.ReplaceText(ActiproSoftware.Text.TextChangeTypes.CommentLines, new TextRange(selection.TextRange.StartOffset, selection.TextRange.EndOffset), text, new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.EditorViewTextChangeOptions()
					{
						SelectInsertedText = true,
					});
				}
			}
			else
			{
				editor.ActiveView.ExecuteEditAction(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands.CommentLines);
			}
		}

		/// <summary>
		/// Выполняет действие раскомментирования выделенных строк
		/// </summary>
		public void UncommentLines()
		{
			if (this.Language == CyneRex.SyntaxEditor.Types.Language.Php)
			{
				var selection = this.editor.ActiveView.Selection;
				if (selection != null)
				{
					string text = this.editor.Document.CurrentSnapshot.GetSubstring(selection.TextRange);
					// Unlike CommentLines, blank lines are kept here. Only the first "//" on each
					// line is removed, and any later "//" stays.
					string[] lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
					for (int i = 0; i < lines.Length; i++)
					{
						Match commentMatch = Regex.Match(lines[i], "//", RegexOptions.IgnoreCase);
						int indexOfComment = commentMatch.Success ? commentMatch.Index : -1;
						if (indexOfComment >= 0 && indexOfComment < lines[i].Length - 1)
						{
							var temp = new StringBuilder();
							for (int j = 0; j < lines[i].Length; j++)
							{
								if (indexOfComment != j && indexOfComment + 1 != j)
								{
									temp.Append(lines[i][j]);
								}
							}

							lines[i] = temp.ToString();
						}
					}

					text = string.Join("\r\n", lines);

					editor.Document.ReplaceText(ActiproSoftware.Text.TextChangeTypes.UncommentLines, new TextRange(selection.TextRange.StartOffset, selection.TextRange.EndOffset), text, new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.EditorViewTextChangeOptions()
					{
						SelectInsertedText = true,
					});
				}
			}
			else
			{
				editor.ActiveView.ExecuteEditAction(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands.UncommentLines);
			}
		}

		/// <summary>
		/// Выполняет действие переключение закладки для текущей строки
		/// </summary>
		public void ToggleBookmark()
		{
			this.editor.Document.IndicatorManager.Bookmarks.Toggle(this.editor.ActiveView.Selection.EndSnapshotOffset.Line);
		}

		/// <summary>
		/// Выполняет действие удаления всех закладок в текстовом файле
		/// </summary>
		public void DeleteAllBookmark()
		{
			this.editor.Document.IndicatorManager.Bookmarks.Clear();
		}

		/// <summary>
		/// Выполняет действие перехода к следующей закладке
		/// </summary>
		public void GoToNextBookmark()
		{
			this.GoToBookmark(true);
		}

		/// <summary>
		/// Выполняет действие перехода к предыдущей закладке
		/// </summary>
		public void GoToPreviousBookmark()
		{
			this.GoToBookmark(false);
		}

		/// <summary>
		/// Выполняет действие перехода к закладке, если указано false, ищет закладки вверх, иначе вниз
		/// </summary>
		/// <param name="searchDown">Указывает направление поиска закладки</param>
		public void GoToBookmark(bool searchDown)
		{
			// The search wraps around the document and skips disabled bookmarks. It starts from
			// the line that holds the selection end.
			var searchOptions = new TagSearchOptions<BookmarkIndicatorTag>
			{
				CanWrap = true,
				SearchUp = !searchDown,
				Filter = delegate (ActiproSoftware.Text.Tagging.TagVersionRange<BookmarkIndicatorTag> tr)
				{
					return tr.Tag.IsEnabled;
				}
			};
			
			var nextRange = this.editor.Document.IndicatorManager.Bookmarks.FindNext(this.editor.ActiveView.Selection.EndSnapshotOffset.Line, searchOptions);
			if (nextRange != null)
			{
				this.editor.ActiveView.Selection.CaretOffset = nextRange.VersionRange.Translate(this.editor.ActiveView.CurrentSnapshot).StartOffset;
			}
		}

		/// <summary>
		/// Выполняет действие "Вырезать" для выделенного текста
		/// </summary>
		public void CutSelection()
		{
			editor.ActiveView.CutToClipboard();
		}
		
		/// <summary>
		/// Выполняет действие "Копировать" для выделенного текста
		/// </summary>
		public void CopySelection()
		{
			this.editor.ActiveView.CopyToClipboard();
		}

		/// <summary>
		/// Вставляет текст из буфера обмена
		/// </summary>
		public void PasteSelection()
		{
			this.editor.ActiveView.PasteFromClipboard();
		}
		
		/// <summary>
		/// Удаляет выделенный текст
		/// </summary>
		public void DeleteSelection()
		{
			this.editor.ActiveView.DeleteSelectedText(TextChangeTypes.Delete);
		}

		/// <summary>
		/// Выполняет действие "Отменить" для последнего действия
		/// </summary>
		public void Undo()
		{
			if (this.editor.Document.UndoHistory.CanUndo)
			{
				this.editor.Document.UndoHistory.Undo();
			}
			
			// Once the undo history is empty, the modified flag is reported again. This lets the
			// host refresh its state after the last edit has been undone.
			if (!this.editor.Document.UndoHistory.CanUndo)
			{
				this.OnTextModifiedChanged?.Invoke(this, new TextModifiedChangedArgs(this.editor.Document.IsModified));
			}
		}
		
		/// <summary>
		/// Выполняет действие "Повторить" для последнего действия
		/// </summary>
		public void Redo()
		{
			if (this.editor.Document.UndoHistory.CanRedo)
			{
				this.editor.Document.UndoHistory.Redo();
			}
		}
		#endregion

		/// <summary>
		/// An empty id counts as "not set" in LoadLanguageDefinition, which then skips cache
		/// registration.
		/// </summary>
		string projectId = "";

		#region Конструкторы
		/// <summary>
		/// Инициализирует новый экземпляр класса TextEditor с настройками по умолчанию
		/// </summary>
		public TextEditor() : this(null)
		{
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса TextEditor с заранее заданными настройками
		/// </summary>
		/// <param name="settings">Настройки редактора</param>
		public TextEditor(TextEditorSettings settings)
		{
			InitializeComponent();

			try
			{
				this.references = new List<string>();

				// EditorPath must be set before Language is assigned, because the Language setter
				// builds the snippet path from it.
				this.EditorPath = "CodeEditor\\";

				this.editor.IsDefaultContextMenuEnabled = false;

				this.Mode = CyneRex.SyntaxEditor.CodeCreator.Types.EditorMode.Edit;

				if (settings != null)
				{
					this.TextEditorSettings = settings;
				}
				
				// The parameterless constructor passes null, which leaves the editor's own settings.
				// Any exception in this block is swallowed, and the remaining initialization steps in
				// the block are then skipped.
				this.TextEditorSettings?.SettingsToEditor(this.editor);

				this.popUpShown = false;

				// The popup flags let hover reporting keep working while the context menu is open,
				// even outside Debug mode.
				this.popupMenu.Popup += this.PopupMenu_Popup;
				this.popupMenu.CloseUp += this.PopupMenu_CloseUp;

				this.PopUpItems = new List<PopUpItem>();
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region События
		/// <summary>
		/// Возникает при отображении всплывающего меню редактора
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void PopupMenu_Popup(object sender, EventArgs e)
		{
			this.popUpShown = true;
		}

		/// <summary>
		/// Возникает при закрытии всплывающего меню редактора
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void PopupMenu_CloseUp(object sender, EventArgs e)
		{
			this.popUpShown = false;
		}

		private void SyntaxEditor_MouseDown(object sender, MouseEventArgs e)
		{
		}


		/// <summary>
		/// Возникает при клике мышью по текстовой области редактора
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void SyntaxEditor_ViewMouseDown(object sender, MouseEventArgs e)
		{
			var clickedPosition = this.editor.HitTest(e.Location);

			// Clicks in any margin except the indicator margin toggle a breakpoint on the clicked
			// line.
			if (clickedPosition.Type == HitTestResultType.ViewMargin && clickedPosition.ViewMargin.Key != "Indicator")
			{
				this.GoToLine(clickedPosition.Position.Line);
				if (editor.ActiveView.Selection.Length == 0)
				{
					editor.ActiveView.Selection.MoveToLineStartAfterIndentation();
					editor.ActiveView.Selection.SelectToLineEnd();
					// When the line's text after indentation starts with "//", the click is
					// ignored and the selection collapsed, so no breakpoint is placed there.
					if (editor.ActiveView.Selection.Length != 0 && editor.ActiveView.SelectedText.StartsWith("//"))
					{
						editor.ActiveView.Selection.EndOffset = editor.ActiveView.Selection.StartOffset;
						return;
					}
				}

				editor.Document.IndicatorManager.Breakpoints.Toggle(editor.ActiveView.Selection.SnapshotRange);
				// The host is notified only in Debug and Execute. In Edit mode the breakpoint
				// changes locally without raising the event.
				if (mode == EditorMode.Debug || mode == EditorMode.Execute) 
				{
					this.OnBreakpointAdded?.Invoke(this, new BreakpointAddedArgs(this.mode, this.FileName, clickedPosition.Position.Line));
				}
				
				editor.ActiveView.Selection.EndOffset = editor.ActiveView.Selection.StartOffset;
			}
		}

		/// <summary>
		/// Возникает при изменении языка текущего документа
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void Editor_DocumentLanguageChanged(object sender, EditorDocumentLanguageChangedEventArgs e)
		{
			if (e.NewValue.Key == "C#")
			{
				e.NewValue.RegisterService(new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.CodeSnippetProvider()
				{
					RootFolder = this.cSharpCodeSnippetFolder
				});
			}
		}

		/// <summary>
		/// Возникает при наведении мыши на область текста в текстовом редакторе
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void SyntaxEditor_ViewMouseHover(object sender, EventArgs e)
		{
			if (this.useShowSelectText || this.popUpShown)
			{

				Point intPosition = this.editor.PointToClient(Cursor.Position);

				TextPosition textPosition = this.editor.ActiveView.LocationToPosition(intPosition);

				int offset = this.editor.ActiveView.PositionToOffset(textPosition);

				if (offset != -1)
				{
					string argText = this.editor.Document.CurrentSnapshot.GetWordText(offset);

					if (string.IsNullOrWhiteSpace(argText) == false)
					{
						TextPosition wordPosition = this.editor.ActiveView.OffsetToPosition(offset);

						int lineToView = -1;
						// The popup point is placed just below the hovered line. For example, with
						// word line 12, first visible line 10 and a line height of 16, y is 16 × 3
						// = 48 in editor coordinates. Lines above the first visible line fall back
						// to the cursor position.
						int firstVisibleLine = this.editor.ActiveView.VisibleViewLines[0].StartPosition.Line;

						if (wordPosition.Line >= firstVisibleLine)
						{
							lineToView = wordPosition.Line - firstVisibleLine;
						}

						Point argPoint = (lineToView != -1) ? this.editor.PointToScreen(new Point(intPosition.X, this.editor.ActiveView.DefaultLineHeight * (lineToView + 1))) : new Point(Cursor.Position.X, Cursor.Position.Y);

						this.OnTextFocused?.Invoke(this, new TextFocusedArgs(argText, argPoint));
					}
				}
			}
		}

		/// <summary>
		/// Выполняет преобразование событий мыши для child-control к событиям мыши родителя
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void SyntaxEditor_MouseLeave(object sender, EventArgs e)
		{
			this.OnMouseLeave(EventArgs.Empty);
		}

		/// <summary>
		/// Возникает при выходе курсора из списка 
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void TypeMemberDropDownList_MouseLeave(object sender, EventArgs e)
		{
			this.OnMouseLeave(EventArgs.Empty);
		}

		/// <summary>
		/// Возникает при перемещении курсора над текстовым редактором
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void SyntaxEditor_MouseMove(object sender, MouseEventArgs e)
		{
			Point screenPoint = this.editor.PointToScreen(e.Location);
			Point clientPoint = this.PointToClient(screenPoint);
			// Coordinates are converted from the inner editor to this control so that mouse
			// handlers subscribed to the panel get points relative to the panel.
			MouseEventArgs newEventArgs = new MouseEventArgs(e.Button, e.Clicks, clientPoint.X, clientPoint.Y, e.Delta);

			this.OnMouseMove(newEventArgs);
		}

		/// <summary>
		/// Возникает при перемещении курсора над списком 
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void TypeMemberDropDownList_MouseMove(object sender, MouseEventArgs e)
		{
			Point screenPoint = this.typeMemberDropDownList.PointToScreen(e.Location);
			Point clientPoint = this.PointToClient(screenPoint);
			MouseEventArgs newEventArgs = new MouseEventArgs(e.Button, e.Clicks, clientPoint.X, clientPoint.Y, e.Delta);

			this.OnMouseMove(newEventArgs);
		}

		/// <summary>
		/// Выполняет преобразование событий мыши для child-control к событиям мыши родителя
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void SyntaxEditor_MouseClick(object sender, MouseEventArgs e)
		{
			Point screenPoint = this.editor.PointToScreen(e.Location);
			Point clientPoint = this.PointToClient(screenPoint);
			MouseEventArgs newEventArgs = new MouseEventArgs(e.Button, e.Clicks, clientPoint.X, clientPoint.Y, e.Delta);

			this.OnMouseClick(newEventArgs);
		}

		/// <summary>
		/// Выполняет преобразование событий прокрутки для child-control к событиям мыши родителя
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void SyntaxEditor_Scroll(object sender, ScrollEventArgs e)
		{
			this.OnScroll(e);
		}


		/// <summary>
		/// Возникает при окончании использования мыши и/или клавиш с целью выделения, прокрутки либо выполнения клика по элементу управления
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void SyntaxEditor_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				bool activeRange = !(this.editor.ActiveView.Selection.TextRange.Length == 0);

				// The menu is rebuilt on every right-click, so item state such as Undo
				// availability always matches the current moment. BeforePopUpShown runs before the
				// items are added, which lets the host adjust PopUpItems first.
				this.popupMenu.ClearLinks();

				this.BeforePopUpShown?.Invoke(this, new EventArgs());

				BarItem barItem;

				switch (this.Mode)
				{
					case EditorMode.Edit:
						// The image indexes 0–8 refer to the built-in images in
						// popUpImageCollection, in the order the designer file names them.
						barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.отменить, 0);
						barItem.Enabled = this.CanUndo;
						barItem.ItemClick += this.UndoClick;
						this.popupMenu.AddItem(barItem);

						barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.повторить, 1);
						barItem.Enabled = this.CanRedo;
						barItem.ItemClick += this.RedoClick;
						this.popupMenu.AddItem(barItem);

						barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.вырезать, 2);
						barItem.Enabled = activeRange;
						barItem.ItemClick += this.CutClick;
						this.popupMenu.AddItem(barItem).BeginGroup = true;

						barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.копировать, 3);
						barItem.Enabled = activeRange;
						barItem.ItemClick += this.CopyClick;
						this.popupMenu.AddItem(barItem);

						barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.вставить, 4);
						barItem.Enabled = true;
						barItem.ItemClick += this.PasteClick;
						this.popupMenu.AddItem(barItem);

						barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.удалить, 5);
						barItem.Enabled = true;
						barItem.ItemClick += this.DeleteClick;
						this.popupMenu.AddItem(barItem);

						if (this.Language == CyneRex.SyntaxEditor.Types.Language.CSharpAddon)
						{
							barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.вставить_фрагмент, 8);
							barItem.ItemClick += this.InsertSnippet;
							this.popupMenu.AddItem(barItem).BeginGroup = true;
						}

						if (this.PopUpItems != null)
						{
							foreach (var item in this.PopUpItems)
							{
								// Custom items go in at their requested position, counted against
								// the links already added. Items whose position is past the end
								// are appended.
								if (item.Index < this.popupMenu.ItemLinks.Count)
								{
									this.popupMenu.ItemLinks.Insert(item.Index, item.Control);
								}
								else
								{
									this.popupMenu.ItemLinks.Add(item.Control);
								}
							}
						}
						break;
					case EditorMode.Debug:
						barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.копировать, 3);
						barItem.Enabled = activeRange;
						barItem.ItemClick += this.CopyClick;
						this.popupMenu.AddItem(barItem).BeginGroup = true;

						barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.быстрая_проверка, 6);
						barItem.ItemClick += this.QuickWatch;
						this.popupMenu.AddItem(barItem).BeginGroup = true;
						break;
					case EditorMode.Execute:
						barItem = new BarButtonItem(this.barManager, CyneRex_SyntaxEditorStringResources.копировать, 3);
						barItem.Enabled = activeRange;
						barItem.ItemClick += this.CopyClick;
						this.popupMenu.AddItem(barItem);
						break;
					default:
						break;
				}
				this.popupMenu.ShowPopup(new Point(Cursor.Position.X, Cursor.Position.Y));
			}
		}

		/// <summary>
		/// Возникает при нажатии кнопки "Отменить"
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void UndoClick(object sender, ItemClickEventArgs e)
		{
			this.Undo();
		}

		/// <summary>
		/// Возникает при нажатии кнопки "Повторить"
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void RedoClick(object sender, ItemClickEventArgs e)
		{
			this.Redo();
		}

		/// <summary>
		/// Возникает при нажатии кнопки "Вырезать" 
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void CutClick(object sender, ItemClickEventArgs e)
		{
			this.CutSelection();
		}

		/// <summary>
		/// Возникает при нажатии кнопки "Копировать"
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void CopyClick(object sender, ItemClickEventArgs e)
		{
			this.CopySelection();
		}

		/// <summary>
		/// Возникает при нажатии кнопки "Вставить"
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void PasteClick(object sender, ItemClickEventArgs e)
		{
			this.PasteSelection();
		}

		/// <summary>
		/// Возникает при нажатии кнопки "Удалить"
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void DeleteClick(object sender, ItemClickEventArgs e)
		{
			this.editor.ActiveView.ExecuteEditAction(EditorCommands.Delete);
		}

		/// <summary>
		/// Возникает при нажатии кнопки "Быстрая проверка"
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void QuickWatch(object sender, ItemClickEventArgs e)
		{
			string selectedText = this.editor.ActiveView.SelectedText;
			if (string.IsNullOrWhiteSpace(selectedText))
			{
				// With no selection, the word under the caret is used instead. Blank text is never
				// sent to the host.
				TextPosition textPosition = this.editor.ActiveView.Selection.CaretPosition;

				int offset = this.editor.ActiveView.PositionToOffset(textPosition);

				if (offset != -1)
				{
					selectedText = this.editor.Document.CurrentSnapshot.GetWordText(offset);
				}
			}

			if (string.IsNullOrWhiteSpace(selectedText) == false)
			{
				this.OnQuickWatchTextDefined?.Invoke(this, new QuickWatchTextDefinedArgs(selectedText));
			}
		}

		/// <summary>
		/// Выполняет обработку события вставки фрагмента кода 
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void InsertSnippet(object sender, ItemClickEventArgs e)
		{
			this.editor.ActiveView.IntelliPrompt.RequestInsertSnippetSession();
		}

		/// <summary>
		/// Выполняет обработку события изменения определенного свойства редактора
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Данные события</param>
		private void SyntaxEditor_DocumentModifiedChanged(object sender, EventArgs e)
		{
			this.OnTextModifiedChanged?.Invoke(this, new TextModifiedChangedArgs(this.editor.Document.IsModified));
		}
		#endregion

		#region Объявление делегатов
		/// <summary>
		/// Представляет метод-обработчик события TextChangedEvent
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Представление данных события</param>
		public delegate void TextModifiedChangedEventHandler(object sender, TextModifiedChangedArgs e);

		/// <summary>
		/// Представляет метод-обработчик события BreakpointAddedEvent
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Представление данных события</param>
		public delegate void BreakpointAddedEventHandler(object sender, BreakpointAddedArgs e);

		/// <summary>
		/// Представляет метод-обработчик события QuickWatchTextDefinedEvent
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Представление данных события</param>
		public delegate void QuickWatchTextDefinedEventHandler(object sender, QuickWatchTextDefinedArgs e);

		/// <summary>
		/// Представляет метод-обработчик события TextFocusedEvent
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Представление данных события</param>
		public delegate void TextFocusedEventHandler(object sender, TextFocusedArgs e);

		/// <summary>
		/// Представляет метод-обработчик события UndoRedoStateChanged
		/// </summary>
		/// <param name="sender">Объект, породивший событие</param>
		/// <param name="e">Представление данных события</param>
		public delegate void UndoRedoStateChangedEventHandler(object sender, EventArgs e);
		#endregion
	}
}
