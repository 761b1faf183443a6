using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyneRex.SyntaxEditor.CodeEditor.Forms;
using CyneRex.SyntaxEditor.Types;

namespace CodeEditorExample
{
    internal static class Program
    {
        private const string Sample = "using System;\n\nclass Counter\n{\n    int count;\n\n    // Adds one to count\n    public int Next()\n    {\n        count++;\n        return count;\n    }\n}\n";

        // Opens a CodeEditor with C# code (the file given, or a small class), a breakpoint on line 10
        // and, as a user does, presses Ctrl+H, types the words to find and to put in their place in
        // the form that opens and clicks Replace All. The count the editor reports closes after the
        // given seconds; the text is printed and the window closes after them.
        [STAThread]
        private static void Main(string[] args)
        {
            string find = args.Length > 0 ? args[0] : "count";
            string replace = args.Length > 1 ? args[1] : "total";
            int seconds = args.Length > 2 ? int.Parse(args[2]) : 3;
            CyneRex.SyntaxEditor.CodeEditor.CodeEditor editor = new CyneRex.SyntaxEditor.CodeEditor.CodeEditor { Dock = DockStyle.Fill, Language = Language.CSharpAddon, CanUseDebug = true, LineNumberMarginVisible = true };
            editor.Text = args.Length > 3 ? File.ReadAllText(args[3]) : Sample;
            editor.Breakpoints = new[] { 9 }.ToList();
            Form form = new Form { Text = "CodeEditor", Size = new System.Drawing.Size(560, 340) };
            form.Controls.Add(editor);
            Timer timer = new Timer { Interval = seconds * 1000 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(open => open != form && !(open is FindReplace)).ToList())
                    open.Close();
            };
            form.Shown += (sender, e) =>
            {
                timer.Start();
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor.SyntaxEditor, new object[] { new KeyEventArgs(Keys.Control | Keys.H) });
                FindReplace findReplace = Application.OpenForms.OfType<FindReplace>().First();
                findReplace.Controls.Find("FindText", true)[0].Text = find;
                findReplace.Controls.Find("ReplaceOn", true)[0].Text = replace;
                ((Button)findReplace.Controls.Find("ReplaceAll", true)[0]).PerformClick();
                Console.WriteLine(editor.Text);
                timer.Tick += (s, a) => form.Close();
            };
            Application.Run(form);
        }
    }
}
