using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using CyneRex.SyntaxEditor.DotNetResolver;
using Resolver = CyneRex.SyntaxEditor.DotNetResolver.DotNetResolver;
using CyneRex.SyntaxEditor.DotNetResolver.Forms;
using CyneRex.SyntaxEditor.Types;
using DevExpress.Utils;
using DevExpress.XtraBars;
using Xunit;
using static CyneRex.SyntaxEditor.Tests.Ui;

namespace CyneRex.SyntaxEditor.Tests
{
    using Editor = CyneRex.SyntaxEditor.Editor.Editor;
    using HtmlSyntaxEditor = CyneRex.SyntaxEditor.HtmlSyntaxEditor.HtmlSyntaxEditor;

    public class EditorTests
    {
        private static Bitmap Render(Control editor)
        {
            Bitmap bitmap = new Bitmap(editor.Width, editor.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
                ((ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.SyntaxEditor)editor).Render(new PaintEventArgs(graphics, editor.ClientRectangle));
            return bitmap;
        }

        private static bool HasRed(Bitmap bitmap, int top, int height) => Enumerable.Range(0, bitmap.Width).Any(x => Enumerable.Range(top, height).Any(y => bitmap.GetPixel(x, y).R > 200 && bitmap.GetPixel(x, y).G < 60));

        [Fact]
        public void EditorAddsReferencesToItsProjectAndIndentsAndComments()
        {
            using (Editor editor = new Editor { Language = Language.CSharpAddon, ProjectId = "EditorProject" })
            {
                string xunit = typeof(FactAttribute).Assembly.Location;
                editor.AddReference(xunit);
                editor.AddReference(xunit);
                editor.AddReference(Path.Combine(Path.GetTempPath(), "missing.dll"));
                Assert.Equal(xunit, string.Join(",", editor.References));
                Assert.Contains("xunit.core", DotNetResolverCollector.GetObject("editorproject").Assembly.AssemblyReferences.Select(reference => reference.AssemblyName.Name));

                editor.Text = "a();\nb();";
                editor.SyntaxEditor.ActiveView.Selection.SelectRange(0, editor.Text.Length);
                editor.Indent();
                Assert.Equal("\ta();\n\tb();", editor.Text);
                editor.CommentLines();
                Assert.Equal("\t//a();\n\t//b();", editor.Text);
                editor.UncommentLines();
                editor.Outdent();
                editor.Outdent();
                Assert.Equal("a();\nb();", editor.Text);
            }
        }

        [Fact]
        public void EditorMarksLineInColourUntilCancelled()
        {
            using (Editor editor = new Editor { Size = new Size(300, 120) })
            {
                editor.Text = "first\nsecond\nthird";
                int lineHeight = editor.SyntaxEditor.ActiveView.DefaultLineHeight;
                editor.MarkText(2, Color.Red);
                using (Bitmap bitmap = Render(editor.SyntaxEditor))
                {
                    Assert.True(HasRed(bitmap, 2 + lineHeight, lineHeight));
                    Assert.False(HasRed(bitmap, 2, lineHeight));
                }
                editor.MarkText(4, Color.Red);
                editor.MarkText(0, 1, 1);
                editor.MarkText(2, 2, 3);
                var statement = editor.SyntaxEditor.Document.IndicatorManager.CurrentStatement.GetInstances().Single();
                Assert.Equal("eco", editor.SyntaxEditor.Document.CurrentSnapshot.GetSubstring(statement.VersionRange.Translate(editor.SyntaxEditor.Document.CurrentSnapshot).TextRange));
                editor.CancelMarkText();
                Assert.Equal(0, editor.SyntaxEditor.Document.IndicatorManager.CurrentStatement.Count);
                using (Bitmap bitmap = Render(editor.SyntaxEditor))
                    Assert.False(HasRed(bitmap, 0, bitmap.Height));
            }
        }

        [Fact]
        public void MarginClickSetsABreakpointAndHoverReportsTheWordUnderTheMouse()
        {
            using (Editor editor = new Editor { Size = new Size(300, 120), UseShowSelectText = true })
            {
                editor.Text = "one two\nsecond";
                editor.Breakpoints = null;
                var view = editor.SyntaxEditor.ActiveView;
                Rectangle numbers = view.Margins.Single(m => m.Key == "Line Number").VisualElement.Bounds;
                int y = numbers.Top + 2 + view.DefaultLineHeight + view.DefaultLineHeight / 2;
                Click(editor.SyntaxEditor, MouseButtons.Left, new Point(numbers.Left + 2, y));
                Assert.Equal("1", string.Join(",", editor.Breakpoints));
                Assert.Equal(1, editor.SyntaxEditor.Document.IndicatorManager.Breakpoints.Count);

                List<string> words = new List<string>();
                editor.OnSelectText += (sender, e) => words.Add(e.Text);
                Send(editor.SyntaxEditor, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, view.Margins.Max(m => m.VisualElement.Bounds.Right) + 8, y, 0));
                Assert.Equal("second", string.Join(",", words));
            }
        }

        [Fact]
        public void CSharpAddOnGetsTheSnippetFolderOnceTheResolverIsCreated()
        {
            using (Editor editor = new Editor())
            {
                editor.CreateDotNetProjectResolver();
                editor.Language = Language.CSharpAddon;
                Assert.NotNull(editor.SyntaxEditor.Document.Language.GetService<ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.CodeSnippetProvider>().RootFolder);
            }
        }

        [Fact]
        public void HtmlEditorFindsTextShowsPopUpAndSavesWithCrLf()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (HtmlSyntaxEditor editor = new HtmlSyntaxEditor { Language = Language.Html })
                {
                    Assert.Equal("Html", editor.SyntaxEditor.Document.Language.Key);
                    editor.Text = "<p>one</p>\n<p>two</p>";
                    Assert.Equal("<p>one</p>\n<p>two</p>", editor.Text);
                    editor.FindText(new EditorSearchOptions { FindText = "<P>" });
                    editor.FindText(new EditorSearchOptions { FindText = "<P>" });
                    Assert.Equal("<p>|11", editor.GetSelectedText() + "|" + editor.SyntaxEditor.ActiveView.Selection.StartOffset);
                    List<string> shown = WithDialogs(() => editor.FindText(new EditorSearchOptions { FindText = "<P>", MatchCase = true }));
                    Assert.Equal("Совпадений не найдено", string.Join(",", shown));

                    editor.AddItemToPopUp("Open", new Bitmap(16, 16), 1, true);
                    Click(editor.SyntaxEditor, MouseButtons.Right, new Point(60, 5));
                    PopupMenu menu = Field<PopupMenu>(editor, "popupMenu");
                    Assert.Equal("Отменить,Open,Повторить,Вырезать,Копировать,Вставить,Удалить", string.Join(",", menu.ItemLinks.Select(link => link.Item.Caption)));
                    Assert.Equal(6, menu.ItemLinks[1].Item.ImageIndex);
                    Assert.True(menu.ItemLinks[4].Item.Enabled);
                    Field<System.Windows.Forms.ContextMenuStrip>(menu, "_menu").Close();
                    editor.ClearPopUpItems();
                    Assert.Empty(editor.PopUpItems);

                    editor.SaveToFile(file);
                    Assert.Equal("<p>one</p>\r\n<p>two</p>", File.ReadAllText(file));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ResolverKeepsOneProjectAssemblyPerIdAndItsReferences()
        {
            Resolver resolver = DotNetResolverCollector.Add("Resolver.Project");
            try
            {
                Assert.Same(resolver, DotNetResolverCollector.Add("RESOLVER.project"));
                Assert.False(DotNetResolverCollector.Add("resolver.PROJECT", new Resolver("other")));
                Assert.True(DotNetResolverCollector.Contains("Resolver.PROJECT"));

                Assert.True(DotNetResolverCollector.AddExternalReferenceForSystemAssembly("resolver.project", "System.Xml, Version=4.0.0.0, Culture=neutral"));
                Assert.False(resolver.Error);
                Assert.True(DotNetResolverCollector.AddExternalReferenceForSystemAssembly("resolver.project", "System.Xml.dll"));
                Assert.True(DotNetResolverCollector.AddExternalReferenceForSystemAssembly("resolver.project", "No.Such.Assembly", "System.Data"));
                Assert.True(resolver.Error);
                Assert.Equal("System.Core.dll", string.Join(",", DotNetResolverCollector.AddExternalReferencesForSystemAssembly("resolver.project", new[] { "System.Core.dll", "Nothing.Here" })));
                Assert.False(DotNetResolverCollector.AddExternalReference("resolver.project", Path.Combine(Path.GetTempPath(), "missing.dll")));
                Assert.True(DotNetResolverCollector.AddExternalReference("resolver.project", typeof(FactAttribute).Assembly.Location));
                Assert.Equal("mscorlib,System.Xml,System.Data,System.Core,xunit.core", string.Join(",", resolver.Assembly.AssemblyReferences.Select(reference => reference.AssemblyName.Name)));

                DotNetResolverCollector.RemoveExternalReference("resolver.project", "Xml", true);
                DotNetResolverCollector.RemoveExternalReference("resolver.project", "Data", false);
                DotNetResolverCollector.AddCode("resolver.project", "class A {}");
                DotNetResolverCollector.RemoveCode("resolver.project", "Resolver.Project");
                Assert.Equal("mscorlib,System.Data,System.Core,xunit.core", string.Join(",", resolver.Assembly.AssemblyReferences.Select(reference => reference.AssemblyName.Name)));
            }
            finally
            {
                Assert.True(DotNetResolverCollector.Remove("Resolver.Project"));
            }
            Assert.Null(DotNetResolverCollector.GetObject("resolver.project"));
            Assert.Empty(resolver.Assembly.AssemblyReferences);
        }

        [Fact]
        public void MessageFormListsItsItems()
        {
            List<string> items = null;
            List<string> shown = WithDialogs(() => MessageForm.Show("Not found:", "References", new List<string> { "a.dll", "b.dll" }), form => items = ((MessageForm)form).Items);
            Assert.Equal("References", string.Join(",", shown));
            Assert.Equal("a.dll,b.dll", string.Join(",", items));
        }
    }
}
