using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CyneRex.SyntaxEditor.CodeEditor.Forms;
using CyneRex.SyntaxEditor.MacrosEditor;
using CyneRex.SyntaxEditor.Types;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static CyneRex.SyntaxEditor.Tests.Ui;

namespace CyneRex.SyntaxEditor.Tests
{
    using CodeEditor = CyneRex.SyntaxEditor.CodeEditor.CodeEditor;

    public class CodeEditorTests
    {
        private static Point IndicatorMarginAt(ZSyntaxEditor editor, int line)
        {
            Rectangle margin = editor.ActiveView.Margins.Single(m => m.Key == "Indicator").VisualElement.Bounds;
            return new Point(margin.Left + 2, margin.Top + 2 + line * editor.ActiveView.DefaultLineHeight + editor.ActiveView.DefaultLineHeight / 2);
        }

        private static void SelectAll(ZSyntaxEditor editor) => editor.ActiveView.Selection.SelectRange(0, editor.Text.Length);

        [Fact]
        public void HoldsTextInChosenLanguageWithHiddenHeaderAndFooter()
        {
            using (CodeEditor editor = new CodeEditor { Language = Language.CSharpAddon })
            {
                editor.Text = "return 1;";
                editor.HeaderText = "class A { int M() {";
                editor.FooterText = "} }";
                Assert.Equal("C#", editor.SyntaxEditor.Document.Language.Key);
                Assert.Equal("return 1;", editor.Text);
                Assert.Equal("class A { int M() {|} }", editor.HeaderText + "|" + editor.FooterText);

                editor.Language = Language.Php;
                Assert.Equal("Php", editor.SyntaxEditor.Document.Language.Key);
                editor.Language = Language.Markdown;
                Assert.Equal("PlainText", editor.SyntaxEditor.Document.Language.Key);
            }
        }

        [Fact]
        public void GoesToLineAndSetsAndReplacesTextAtCaret()
        {
            using (CodeEditor editor = new CodeEditor())
            {
                editor.Text = "first\nsecond line\nthird";
                editor.GoToLine(2, 50);
                Assert.Equal(2, editor.CurrentLine);
                editor.SetTextToCaret("!");
                Assert.Equal("first\nsecond line!\nthird", editor.Text);
                editor.GoToLine(9);
                editor.GoToLine(0);
                Assert.Equal(2, editor.CurrentLine);
                Assert.Equal("second line!\nthird", editor.GetTextByLines(1, 2));
                Assert.Equal("", editor.GetTextByLines(2, 3));

                editor.GoToLine(3, 1);
                editor.SyntaxEditor.ActiveView.Selection.SelectRange(editor.SyntaxEditor.CaretOffset, 3);
                editor.ReplaceSelectedText("HIR");
                Assert.Equal("first\nsecond line!\ntHIRd", editor.Text);
            }
        }

        [Fact]
        public void GoToLineFormMovesCaretToLineAndColumnTyped()
        {
            using (CodeEditor editor = new CodeEditor())
            {
                editor.Text = "one\ntwo\nthree";
                editor.GoToLine(2, 1);
                List<string> shown = WithDialogs(editor.ShowGoToLineForm, form =>
                {
                    List<TextEdit> fields = form.Controls.OfType<TextEdit>().ToList();
                    Assert.Equal("2|2", fields[0].Text + "|" + fields[1].Text);
                    fields[0].Text = "3";
                    fields[1].Text = "4";
                    form.Controls.OfType<SimpleButton>().Single().PerformClick();
                });
                Assert.Equal("Переход на строку", string.Join(",", shown));
                Assert.Equal(3, editor.CurrentLine);
                Assert.Equal(11, editor.SyntaxEditor.CaretOffset);
            }
        }

        [Fact]
        public void MarksAndUnmarksCurrentStatement()
        {
            using (CodeEditor editor = new CodeEditor())
            {
                editor.Text = "int a = 1;\nint b = a + 1;\n";
                editor.MarkText(2, 2, 5, 10);
                var statement = editor.SyntaxEditor.Document.IndicatorManager.CurrentStatement.GetInstances().Single();
                Assert.Equal("b = a", editor.SyntaxEditor.Document.CurrentSnapshot.GetSubstring(statement.VersionRange.Translate(editor.SyntaxEditor.Document.CurrentSnapshot).TextRange));
                Assert.Equal(2, editor.MarkTextStartLine);
                editor.MarkText(1, 1, 1, 4);
                Assert.Equal(1, editor.SyntaxEditor.Document.IndicatorManager.CurrentStatement.Count);

                editor.CancelMarkText();
                Assert.Equal(0, editor.SyntaxEditor.Document.IndicatorManager.CurrentStatement.Count);
                Assert.Equal(-1, editor.MarkTextStartLine);
            }
        }

        [Fact]
        public void IndicatorMarginClickTogglesBreakpointsThatFollowEdits()
        {
            using (CodeEditor editor = new CodeEditor { CanUseDebug = true })
            {
                editor.Text = "a();\n  // note\n  b();\n";
                int changed = 0;
                editor.BreakpointsChanged += (sender, e) => changed++;
                ZSyntaxEditor syntaxEditor = editor.SyntaxEditor;

                Click(syntaxEditor, MouseButtons.Left, IndicatorMarginAt(syntaxEditor, 2));
                Click(syntaxEditor, MouseButtons.Left, IndicatorMarginAt(syntaxEditor, 1));
                Assert.Equal("2", string.Join(",", editor.Breakpoints));
                Assert.Equal(1, changed);
                Click(syntaxEditor, MouseButtons.Left, IndicatorMarginAt(syntaxEditor, 2));
                Assert.Empty(editor.Breakpoints);
                Assert.Equal(2, changed);

                editor.Breakpoints = new List<int> { 0, 2 };
                syntaxEditor.Document.InsertText(ActiproSoftware.Text.TextChangeTypes.Paste, 0, "x();\n");
                Assert.Equal("1,3", string.Join(",", editor.Breakpoints));
                editor.ClearBreakpoints();
                Assert.Empty(editor.Breakpoints);

                editor.CanUseDebug = false;
                Assert.Empty(syntaxEditor.ActiveView.Margins.Where(m => m.Key == "Indicator" && m.Visibility == ActiproSoftware.UI.WinForms.Controls.Visibility.Visible));
            }
        }

        [Fact]
        public void HotKeysCommentUncommentAndFormatLines()
        {
            using (CodeEditor editor = new CodeEditor { Language = Language.CSharpAddon })
            {
                ZSyntaxEditor syntaxEditor = editor.SyntaxEditor;
                editor.Text = "a();\n    b();\n\nc();";
                SelectAll(syntaxEditor);
                Press(syntaxEditor, Keys.Control | Keys.K);
                Assert.Equal("//a();\n    //b();\n\n//c();", editor.Text);
                Press(syntaxEditor, Keys.Control | Keys.U);
                Assert.Equal("a();\n    b();\n\nc();", editor.Text);

                editor.Language = Language.Python;
                SelectAll(syntaxEditor);
                Press(syntaxEditor, Keys.Control | Keys.K);
                Assert.Equal("#a();\n    #b();\n\n#c();", editor.Text);
                editor.Language = Language.Css;
                SelectAll(syntaxEditor);
                Press(syntaxEditor, Keys.Control | Keys.U);
                Assert.Equal("#a();\n    #b();\n\n#c();", editor.Text);

                editor.Language = Language.CSharpAddon;
                editor.Text = "class A {\nvoid M() { // {\nx(\"}\");\n}\n}";
                editor.Breakpoints = new List<int> { 2 };
                Press(syntaxEditor, Keys.Control | Keys.M);
                Assert.Equal("class A\n{\n\tvoid M() { // {\n\t\tx(\"}\");\n\t}\n}", editor.Text);
                Assert.Equal("3", string.Join(",", editor.Breakpoints));
                ActiproSoftware.Text.TextSnapshotRange breakpoint = syntaxEditor.Document.IndicatorManager.Breakpoints.GetInstances().Single().VersionRange.Translate(syntaxEditor.Document.CurrentSnapshot);
                Assert.Equal("x(\"}\");", editor.Text.Substring(breakpoint.StartOffset, breakpoint.EndOffset - breakpoint.StartOffset));
            }
        }

        [Fact]
        public void PopUpShowsItemsForStateAndCustomItemsAtTheirPlace()
        {
            using (CodeEditor editor = new CodeEditor { Language = Language.CSharpAddon })
            {
                editor.Text = "a();\nb();";
                SvgImage image = new SvgImage(new MemoryStream(Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>")));
                BarItem run = editor.AddItemToPopUp("Run", image, 1, false);
                editor.AddItemToPopUp("Gone", image, 0, false);
                editor.RemovePopUpItemAt(1);
                int before = 0;
                editor.BeforePopUpShown += (sender, e) => before++;

                Click(editor.SyntaxEditor, MouseButtons.Right, new Point(60, 5));
                PopupMenu menu = Field<PopupMenu>(editor, "popupMenu");
                List<BarItem> items = menu.ItemLinks.Select(link => link.Item).ToList();
                Assert.Equal(1, before);
                Assert.Same(run, items[1]);
                Assert.Equal(15, run.ImageIndex);
                Assert.Equal("Повторить|False", items[2].Caption + "|" + items[2].Enabled);
                Assert.Contains(items, item => item.Caption == "Автоформатирование");
                Assert.Equal(BarItemVisibility.Never, items.Single(item => item.Caption == "Быстрая проверка").Visibility);

                ContextMenuStrip strip = Field<ContextMenuStrip>(menu, "_menu");
                SelectAll(editor.SyntaxEditor);
                strip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Закомментировать").PerformClick();
                strip.Close();
                Assert.Equal("//a();\n//b();", editor.Text);
            }
        }

        [Fact]
        public void FindReplaceFindsNextReplacesNextAndReportsReplaceAllCount()
        {
            using (CodeEditor editor = new CodeEditor())
            {
                editor.Text = "int a = 1;\nint b = a + a;\n";
                Press(editor.SyntaxEditor, Keys.Control | Keys.H);
                FindReplace form = Field<FindReplace>(editor, "findReplaceForm");
                try
                {
                    Assert.True(form.Visible);
                    Assert.Equal("replace", form.FindOrReplace);
                    form.MatchWholeWordOption = true;
                    Find<ComboBoxEdit>(form, "FindText").Text = "a";
                    Find<ComboBoxEdit>(form, "ReplaceOn").Text = "x";

                    Find<SimpleButton>(form, "FindNext").PerformClick();
                    Assert.Equal("4..5", editor.SyntaxEditor.ActiveView.Selection.StartOffset + ".." + editor.SyntaxEditor.ActiveView.Selection.EndOffset);
                    Find<SimpleButton>(form, "Replace").PerformClick();
                    Assert.Equal("int x = 1;\nint b = a + a;\n", editor.Text);
                    Assert.Equal("a", editor.SelectedText);

                    List<string> shown = WithDialogs(() => Find<SimpleButton>(form, "ReplaceAll").PerformClick());
                    Assert.Equal("Выполнено замен 2", string.Join(",", shown));
                    Assert.Equal("int x = 1;\nint b = x + x;\n", editor.Text);
                    shown = WithDialogs(() => Find<SimpleButton>(form, "ReplaceAll").PerformClick());
                    Assert.Equal("Совпадений не найдено.", string.Join(",", shown));
                    Assert.Equal("a", string.Join(",", form.SearchingWords));
                    Assert.Equal("x", string.Join(",", form.ReplaceWords));

                    editor.SyntaxEditor.Document.UndoHistory.Undo();
                    Assert.Equal("int x = 1;\nint b = a + a;\n", editor.Text);
                }
                finally
                {
                    form.Close();
                }
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void FindHistoryKeepsFifteenNewestWordsWithoutRepeats()
        {
            using (FindReplace form = new FindReplace())
            {
                int changed = 0;
                form.OnFindListChanged += (sender, e) => changed++;
                for (int i = 1; i <= 16; i++)
                    form.AddWortToList("w" + i);
                form.AddWortToList("w5");
                form.AddWortToList(" ");
                Assert.Equal("w5,w16,w15,w14,w13,w12,w11,w10,w9,w8,w7,w6,w4,w3,w2", string.Join(",", form.SearchingWords));
                Assert.Equal(17, changed);
            }
        }
    }
}
