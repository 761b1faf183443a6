using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.Text;
using CyneRex.SyntaxEditor.Macros;
using CyneRex.SyntaxEditor.MacrosEditor;
using DevExpress.Utils.Svg;
using Xunit;

namespace CyneRex.SyntaxEditor.Tests
{
    using MacrosEditor = CyneRex.SyntaxEditor.MacrosEditor.MacrosEditor;

    // The editors are driven as a user drives them: keys go through the editor's own key handlers.
    public class MacrosEditorTests
    {
        private static void Send(Control control, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        private static void Type(Control control, string text)
        {
            foreach (char ch in text)
                Send(control, "OnKeyPress", new KeyPressEventArgs(ch));
        }

        // The key goes down, Enter then gives its character unless the key down was handled, and the
        // key goes up.
        private static void Press(Control control, Keys keys)
        {
            KeyEventArgs e = new KeyEventArgs(keys);
            Send(control, "OnKeyDown", e);
            if (keys == Keys.Enter && !e.SuppressKeyPress)
                Send(control, "OnKeyPress", new KeyPressEventArgs('\r'));
            Send(control, "OnKeyUp", new KeyEventArgs(keys));
        }

        // Each token as text=key, read back from the end as the completion reads them.
        private static string Tokens(ZSyntaxEditor editor)
        {
            editor.CaretOffset = editor.Text.Length;
            ITextSnapshotReader reader = editor.ActiveView.GetReader();
            List<string> tokens = new List<string>();
            for (IToken token = reader.ReadTokenReverse(); token != null; token = reader.ReadTokenReverse())
                tokens.Insert(0, editor.Text.Substring(token.StartOffset, token.Length) + "=" + token.Key);
            return string.Join(" ", tokens);
        }

        private static SvgPalette Palette(Color background, Color keyword)
        {
            SvgPalette palette = new SvgPalette();
            foreach (string key in typeof(SyntaxEditorStyleHelper).GetFields().Where(field => field.IsLiteral).Select(field => (string)field.GetValue(null)))
                palette.Colors.Add(new SvgColor(key, key == SyntaxEditorStyleHelper.KeyTextBackground ? background : key == SyntaxEditorStyleHelper.KeyMacrosKeyword ? keyword : Color.Gray));
            return palette;
        }

        private static Bitmap Render(ZSyntaxEditor editor)
        {
            Bitmap bitmap = new Bitmap(editor.Width, editor.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
                editor.Render(new PaintEventArgs(graphics, editor.ClientRectangle));
            return bitmap;
        }

        [Fact]
        public void LexerGivesMacroKeywordKeyAndOperatorTokens()
        {
            using (MacrosEditor editor = new MacrosEditor())
            {
                editor.Text = "{-Variable.Path-}{SHIFT}{AndroidKeys.BACK}{Name} Variable{-Json;x==12";
                Assert.Equal("{-=MacrosStart Variable=Variable .= Path=Variable -}=MacrosEnd {SHIFT}=SHIFT {AndroidKeys=AndroidKeys .= BACK}=AndroidKey"
                    + " {Name=Identifier }=CloseCurlyBrace  =Whitespace Variable=Identifier {-=MacrosStart Json=Json ;=SemiColon x=Identifier ===Equality 12=Number", Tokens(editor.SyntaxEditor));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CompletionOpensAfterMacroStartKeywordDotAndBrace(bool singleLine)
        {
            List<string> asked = new List<string>();
            GetMemberList members = e =>
            {
                asked.Add(e.Keyword);
                return e.Keyword == "Variable" ? new List<MacrosMemberInfo> { new MacrosMemberInfo("Path", "the path"), new MacrosMemberInfo("Name", "") } : new List<MacrosMemberInfo>();
            };
            using (Form form = new Form())
            {
                Control host;
                if (singleLine)
                {
                    LineMacrosEditor line = new LineMacrosEditor { UseKeys = true };
                    line.OnGetMemberList += members;
                    host = line;
                }
                else
                {
                    MacrosEditor macros = new MacrosEditor { UseKeys = true };
                    macros.OnGetMemberList += members;
                    host = macros;
                }
                form.Controls.Add(host);
                form.Show();
                ZSyntaxEditor editor = (ZSyntaxEditor)host.GetType().GetProperty("SyntaxEditor").GetValue(host);

                Type(editor, "{-Var");
                Press(editor, Keys.Enter);
                Type(editor, ".Pa");
                Press(editor, Keys.Enter);
                Type(editor, " x. {ENT");
                Press(editor, Keys.Enter);
                Assert.Equal("{-Variable.Path-} x. {ENTER}", editor.Text);
                Assert.Equal("Variable", string.Join(",", asked));

                host.GetType().GetProperty("UseKeys").SetValue(host, false);
                Type(editor, " {ENT");
                Press(editor, Keys.Enter);
                Assert.Equal("{-Variable.Path-} x. {ENTER} {ENT" + (singleLine ? "" : "\n"), editor.Text);
            }
        }

        [Fact]
        public void EditHandlersUndoRedoCutCopyPasteDeleteAndInsertAtCaret()
        {
            using (MacrosEditor editor = new MacrosEditor())
            {
                ZSyntaxEditor syntaxEditor = editor.SyntaxEditor;
                Type(syntaxEditor, "ab cd");
                Press(syntaxEditor, Keys.Home);
                Press(syntaxEditor, Keys.Shift | Keys.Right);
                Press(syntaxEditor, Keys.Shift | Keys.Right);
                Assert.True(editor.CanCut);
                editor.CutClick(null, null);
                Assert.Equal(" cd", editor.Text);
                Assert.False(editor.CanCopy);
                Press(syntaxEditor, Keys.End);
                editor.PasteClick(null, null);
                Assert.Equal(" cdab", editor.Text);
                editor.UndoClick(null, null);
                editor.UndoClick(null, null);
                Assert.Equal("ab cd", editor.Text);
                Assert.True(editor.CanRedo);
                editor.RedoClick(null, null);
                Assert.Equal(" cd", editor.Text);
                Press(syntaxEditor, Keys.Home);
                editor.DeleteClick(null, null);
                Assert.Equal("cd", editor.Text);

                Press(syntaxEditor, Keys.Right);
                editor.InsertToCaret("{-Page-}");
                Press(syntaxEditor, Keys.Shift | Keys.End);
                editor.CopyClick(null, null);
                editor.InsertToCaret("{ENTER}");
                Assert.Equal("c{-Page-}{ENTER}", editor.Text);
                editor.PasteClick(null, null);
                Assert.Equal("c{-Page-}{ENTER}d", editor.Text);
            }
        }

        [Fact]
        public void StyleHelperPaintsEditorInDarkAndLightPalette()
        {
            Color dark = Color.FromArgb(30, 30, 30), light = Color.FromArgb(250, 250, 240);
            SyntaxEditorStyleHelper.InitThemes();
            SyntaxEditorStyleHelper.ApplyTheme(true, Palette(dark, Color.Red));
            using (MacrosEditor editor = new MacrosEditor { Size = new Size(200, 40), Text = "{-Variable-}" })
            {
                using (Bitmap bitmap = Render(editor.SyntaxEditor))
                {
                    Assert.Equal(dark.ToArgb(), bitmap.GetPixel(190, 30).ToArgb());
                    Assert.Contains(Enumerable.Range(0, 100).SelectMany(x => Enumerable.Range(0, 20).Select(y => bitmap.GetPixel(x, y))), pixel => pixel.R > 200 && pixel.G < 80 && pixel.B < 80);
                }

                SyntaxEditorStyleHelper.ApplyThemeToEditor(editor.SyntaxEditor, Palette(light, Color.Blue));
                using (Bitmap bitmap = Render(editor.SyntaxEditor))
                {
                    Assert.Equal(light.ToArgb(), bitmap.GetPixel(190, 30).ToArgb());
                    Assert.DoesNotContain(Enumerable.Range(0, 100).SelectMany(x => Enumerable.Range(0, 20).Select(y => bitmap.GetPixel(x, y))), pixel => pixel.R > 200 && pixel.G < 80 && pixel.B < 80);
                    Assert.Contains(Enumerable.Range(0, 100).SelectMany(x => Enumerable.Range(0, 20).Select(y => bitmap.GetPixel(x, y))), pixel => pixel.B > 200 && pixel.R < 80 && pixel.G < 80);
                }
                Assert.Equal(Color.Gray.ToArgb(), editor.SyntaxEditor.BorderColor.ToArgb());
            }
        }
    }
}
