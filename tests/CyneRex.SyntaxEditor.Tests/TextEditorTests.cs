using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using CyneRex.SyntaxEditor.CodeCreator.Args;
using CyneRex.SyntaxEditor.CodeCreator.Controls;
using CyneRex.SyntaxEditor.CodeCreator.Forms;
using CyneRex.SyntaxEditor.CodeCreator.Types;
using CyneRex.SyntaxEditor.Types;
using DevExpress.XtraEditors;
using Xunit;
using static CyneRex.SyntaxEditor.Tests.Ui;

namespace CyneRex.SyntaxEditor.Tests
{
    public class TextEditorTests
    {
        private static void SelectAll(TextEditor editor) => editor.SyntaxEditor.ActiveView.Selection.SelectRange(0, editor.Text.Length);

        [Fact]
        public void LoadsAndSavesUtf8FileWithCrLfAndReportsModified()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "in.cs"), "// Привет\nx();", new UTF8Encoding(false));
                using (TextEditor editor = new TextEditor(new TextEditorSettings()))
                {
                    List<bool> modified = new List<bool>();
                    editor.OnTextModifiedChanged += (sender, e) => modified.Add(e.Modified);
                    editor.FileName = Path.Combine(folder, "in.cs");
                    Assert.Equal("// Привет\nx();", editor.Text);
                    Assert.False(editor.Modified);
                    editor.SyntaxEditor.CaretOffset = 0;
                    editor.SetTextToCaret("y();\n");
                    Assert.True(editor.Modified);
                    editor.SelectText(2);
                    editor.ToggleBookmark();
                    editor.SaveToFile(Path.Combine(folder, "out.cs"));
                    Assert.False(editor.Modified);
                    Assert.Equal("True,False", string.Join(",", modified));
                    Assert.Equal(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes("y();\r\n// Привет\r\nx();")), File.ReadAllBytes(Path.Combine(folder, "out.cs")));
                    editor.FileName = Path.Combine(folder, "out.cs");
                    editor.SyntaxEditor.CaretOffset = 0;
                    editor.GoToNextBookmark();
                    Assert.Equal(2, editor.CurrentLine);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void BookmarksAreFoundDownAndUpWrappingAround()
        {
            using (TextEditor editor = new TextEditor(new TextEditorSettings()))
            {
                editor.Text = "l0\nl1\nl2\nl3\nl4";
                editor.SelectText(2);
                editor.ToggleBookmark();
                editor.SelectText(4);
                editor.ToggleBookmark();
                editor.SyntaxEditor.CaretOffset = 0;
                List<int> lines = new List<int>();
                for (int i = 0; i < 3; i++)
                {
                    editor.GoToNextBookmark();
                    lines.Add(editor.CurrentLine);
                }
                editor.GoToPreviousBookmark();
                lines.Add(editor.CurrentLine);
                Assert.Equal("2,4,2,4", string.Join(",", lines));

                editor.SelectText(2);
                editor.ToggleBookmark();
                editor.GoToNextBookmark();
                editor.GoToNextBookmark();
                Assert.Equal(4, editor.CurrentLine);
                editor.DeleteAllBookmark();
                editor.SyntaxEditor.CaretOffset = 0;
                editor.GoToNextBookmark();
                Assert.Equal(1, editor.CurrentLine);
            }
        }

        [Fact]
        public void CommentsAndUncommentsLinesPhpByItsOwnRule()
        {
            using (TextEditor editor = new TextEditor(new TextEditorSettings()) { Language = Language.Php })
            {
                editor.Text = "$a = 1;\n\n  $b = 2; // two";
                SelectAll(editor);
                editor.CommentLines();
                Assert.Equal("//$a = 1;\n//  $b = 2; // two", editor.Text);
                Assert.Equal(editor.Text, editor.SyntaxEditor.SelectedText);
                editor.UncommentLines();
                Assert.Equal("$a = 1;\n  $b = 2; // two", editor.Text);

                editor.Language = Language.CSharpAddon;
                SelectAll(editor);
                editor.CommentLines();
                Assert.Equal("//$a = 1;\n  //$b = 2; // two", editor.Text);
                editor.UncommentLines();
                editor.Undo();
                Assert.Equal("//$a = 1;\n  //$b = 2; // two", editor.Text);
                Assert.True(editor.CanRedo);
            }
        }

        [Fact]
        public void SettingsGoToEditorAndReloadAfterChange()
        {
            TextEditorSettings settings = new TextEditorSettings { WordWrap = EditorWordWrap.Word, LineNumberMarginVisible = false, Font = new Font("Courier New", 11f) };
            using (TextEditor editor = new TextEditor(settings))
            {
                Assert.Equal(WordWrapMode.Word, editor.SyntaxEditor.WordWrapMode);
                Assert.False(editor.SyntaxEditor.IsLineNumberMarginVisible);
                Assert.Equal(11f, editor.SyntaxEditor.Font.Size);
                settings.LineNumberMarginVisible = true;
                settings.WordWrap = EditorWordWrap.None;
                editor.ReloadSettings();
                Assert.True(editor.SyntaxEditor.IsLineNumberMarginVisible);
                Assert.Equal(WordWrapMode.None, editor.SyntaxEditor.WordWrapMode);
            }
        }

        [Fact]
        public void MarkedLinesStayMarkedUntilCancelled()
        {
            using (TextEditor editor = new TextEditor())
            {
                editor.AddItemToPopUp("Open", new Bitmap(16, 16), 0, false);
                editor.Text = "l0\nl1\nl2";
                editor.MarkText(1, 2);
                var snapshot = editor.SyntaxEditor.Document.CurrentSnapshot;
                var statement = editor.SyntaxEditor.Document.IndicatorManager.CurrentStatement.GetInstances().Single();
                Assert.Equal("l0\nl1", snapshot.GetSubstring(statement.VersionRange.Translate(snapshot).TextRange));
                editor.CancelMarkText();
                Assert.Equal(0, editor.SyntaxEditor.Document.IndicatorManager.CurrentStatement.Count);
            }
        }

        [Fact]
        public void DebugModeMarginClickAddsBreakpointAndQuickWatchGivesWordAtCaret()
        {
            using (TextEditor editor = new TextEditor(new TextEditorSettings()) { FileName = null, Mode = EditorMode.Debug })
            {
                editor.Text = "a();\n  // c\n  value = 2;";
                List<string> events = new List<string>();
                editor.OnBreakpointAdded += (sender, e) => events.Add("breakpoint " + e.Line);
                editor.OnQuickWatchTextDefined += (sender, e) => events.Add("watch " + e.Text);
                Rectangle numbers = editor.SyntaxEditor.ActiveView.Margins.Single(m => m.Key == "Line Number").VisualElement.Bounds;
                int lineHeight = editor.SyntaxEditor.ActiveView.DefaultLineHeight;
                Click(editor.SyntaxEditor, MouseButtons.Left, new Point(numbers.Left + 2, numbers.Top + 2 + 2 * lineHeight + 2));
                Click(editor.SyntaxEditor, MouseButtons.Left, new Point(numbers.Left + 2, numbers.Top + 2 + lineHeight + 2));
                Assert.Equal("2", string.Join(",", editor.Breakpoints));

                editor.SyntaxEditor.CaretOffset = editor.Text.IndexOf("lue");
                Click(editor.SyntaxEditor, MouseButtons.Right, new Point(200, 5));
                DevExpress.XtraBars.PopupMenu menu = Field<DevExpress.XtraBars.PopupMenu>(editor, "popupMenu");
                Assert.Equal("Копировать,Быстрая проверка", string.Join(",", menu.ItemLinks.Select(link => link.Item.Caption)));
                ContextMenuStrip strip = Field<ContextMenuStrip>(menu, "_menu");
                strip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Быстрая проверка").PerformClick();
                strip.Close();
                Assert.Equal("breakpoint 2,watch value", string.Join(",", events));
            }
        }

        [Fact]
        public void SnippetMenuListsTheSnippetFolderAndInsertsTheChosenOne()
        {
            string folder = Path.Combine(Application.StartupPath, "CodeEditor", "Snippets", "C#");
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "a.snippet"), "<CodeSnippet><Title>forloop</Title><Code>for (;;) { }$end$</Code></CodeSnippet>");
                File.WriteAllText(Path.Combine(folder, "b.snippet"), "<CodeSnippet><Title>tryblock</Title><Code>try { } finally { }</Code></CodeSnippet>");
                using (Form form = new Form())
                using (TextEditor editor = new TextEditor(new TextEditorSettings()) { Language = Language.CSharpAddon })
                {
                    form.Controls.Add(editor);
                    editor.Text = "x();\n";
                    editor.SyntaxEditor.CaretOffset = editor.Text.Length;
                    Click(editor.SyntaxEditor, MouseButtons.Right, new Point(200, 5));
                    ContextMenuStrip strip = Field<ContextMenuStrip>(Field<DevExpress.XtraBars.PopupMenu>(editor, "popupMenu"), "_menu");
                    strip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Вставить фрагмент").PerformClick();
                    strip.Close();
                    ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionSession session = editor.SyntaxEditor.ActiveView.IntelliPrompt.Sessions.Single();
                    Assert.Equal("forloop,tryblock", string.Join(",", session.Items.Select(item => item.Text)));
                    Press(editor.SyntaxEditor, Keys.Down);
                    Press(editor.SyntaxEditor, Keys.Return);
                    Assert.Equal("x();\ntry { } finally { }", editor.Text);
                }
            }
            finally
            {
                Directory.Delete(Path.Combine(Application.StartupPath, "CodeEditor"), true);
            }
        }

        [Fact]
        public void QuickWatchEditorRaisesItsTextOnEnter()
        {
            using (QuickWatchEditor editor = new QuickWatchEditor { Language = Language.CSharpAddon })
            {
                List<string> executed = new List<string>();
                editor.OnQuickWatchExecute += (sender, e) => executed.Add(e.TextForWatch);
                Press(editor.SyntaxEditor, Keys.Return);
                editor.Text = "list.Count";
                Press(editor.SyntaxEditor, Keys.Return);
                Assert.Equal("list.Count", string.Join("|", executed));
                Assert.Equal(1, editor.LinesCount);
            }
        }

        [Fact]
        public void FindAndReplaceRaisesActionsWithScopeAndOperation()
        {
            using (FindAndReplace form = new FindAndReplace())
            using (TextEditor editor = new TextEditor(new TextEditorSettings()))
            {
                editor.Text = "one two one";
                List<string> actions = new List<string>();
                form.OnFindAndReplaceAction += (sender, e) =>
                {
                    int count = e.Operation == ActiproSoftware.Text.Searching.SearchOperationType.ReplaceAll ? editor.SyntaxEditor.ActiveView.Searcher.ReplaceAll(e.Options).Results.Count : editor.SyntaxEditor.ActiveView.Searcher.FindNext(e.Options).Results.Count;
                    actions.Add(e.Operation + " " + e.SearchItem + " " + count);
                };
                form.Show();
                form.SearchMode = SearchArea.FullArea;
                form.FindOrReplace = "replace";
                Find<ComboBoxEdit>(form, "FindText").Text = "one";
                Find<ComboBoxEdit>(form, "ReplaceOn").Text = "1";
                Find<SimpleButton>(form, "FindNext").PerformClick();
                Find<ComboBoxEdit>(form, "SearchAreaSelect").SelectedIndex = 1;
                form.ChangeArea(SearchArea.ProjectAndAllOpened);
                Find<SimpleButton>(form, "Replace").PerformClick();
                form.ChangeArea(SearchArea.FullArea);
                Find<ComboBoxEdit>(form, "SearchAreaSelect").SelectedIndex = 0;
                Find<SimpleButton>(form, "ReplaceAll").PerformClick();
                Assert.Equal("FindNext CurrentFile 1,ReplaceNext AllOpennedFiles 1,ReplaceAll CurrentFile 2", string.Join(",", actions));
                Assert.Equal("1 two 1", editor.Text);
                form.Close();
                Assert.False(form.Visible);
            }
        }
    }
}
