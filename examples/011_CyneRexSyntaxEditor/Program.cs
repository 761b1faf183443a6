using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt;
using CyneRex.SyntaxEditor;
using CyneRex.SyntaxEditor.Macros;
using CyneRex.SyntaxEditor.MacrosEditor;
using DevExpress.Utils.Svg;

namespace MacrosEditorExample
{
    internal static class Program
    {
        // Shows a MacrosEditor in the dark or light palette with the text, opens the completion list
        // at its end as Ctrl+Space does, answering member list requests with the members given as
        // Keyword:A,B, and closes after the given seconds.
        [STAThread]
        private static void Main(string[] args)
        {
            int seconds = args.Length > 0 ? int.Parse(args[0]) : 3;
            bool dark = args.Length > 1 && args[1] == "dark";
            string text = args.Length > 2 ? args[2] : "{-Variable.";
            Dictionary<string, string[]> members = args.Skip(3).Select(arg => arg.Split(':')).ToDictionary(pair => pair[0], pair => pair[1].Split(','));

            SvgPalette palette = new SvgPalette();
            foreach (string key in typeof(SyntaxEditorStyleHelper).GetFields().Where(field => field.IsLiteral).Select(field => (string)field.GetValue(null)))
                palette.Colors.Add(new SvgColor(key, ColorOf(key, dark)));
            SyntaxEditorStyleHelper.InitThemes();
            SyntaxEditorStyleHelper.ApplyTheme(dark, palette);

            MacrosEditor editor = new MacrosEditor { Dock = DockStyle.Fill, UseKeys = true, Text = text };
            SyntaxEditorStyleHelper.ApplyThemeToEditor(editor.SyntaxEditor, palette);
            editor.OnGetMemberList += e =>
            {
                Console.WriteLine($"Members of \"{e.Keyword}\" asked");
                return members.TryGetValue(e.Keyword, out string[] names) ? names.Select(name => new MacrosMemberInfo(name, e.Keyword + "." + name)).ToList() : new List<MacrosMemberInfo>();
            };
            Form form = new Form { Text = "MacrosEditor", Size = new Size(520, 240) };
            form.Controls.Add(editor);
            Timer timer = new Timer { Interval = seconds * 1000 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                form.Close();
            };
            form.Shown += (sender, e) =>
            {
                editor.SyntaxEditor.Focus();
                editor.SyntaxEditor.CaretOffset = text.Length;
                editor.SyntaxEditor.Document.Language.GetService<ICompletionProvider>().RequestSession(editor.SyntaxEditor.ActiveView, true);
                timer.Start();
            };
            Application.Run(form);
        }

        private static Color ColorOf(string key, bool dark)
        {
            switch (key)
            {
                case SyntaxEditorStyleHelper.KeyTextBackground: return dark ? Color.FromArgb(30, 30, 30) : Color.White;
                case SyntaxEditorStyleHelper.KeyTextForeground: return dark ? Color.Gainsboro : Color.Black;
                case SyntaxEditorStyleHelper.KeySelectedText: return dark ? Color.FromArgb(38, 79, 120) : Color.LightSkyBlue;
                case SyntaxEditorStyleHelper.KeyMacrosMacros: return Color.OrangeRed;
                case SyntaxEditorStyleHelper.KeyMacrosKeyword: return dark ? Color.DeepSkyBlue : Color.Blue;
                case SyntaxEditorStyleHelper.KeyMacrosKeys: return Color.Goldenrod;
                case SyntaxEditorStyleHelper.KeyMacrosNumber: return Color.MediumPurple;
                default: return dark ? Color.Silver : Color.DimGray;
            }
        }
    }
}
