using System;
using System.Linq;
using System.Windows.Forms;
using UserDialogs;

namespace UserDialogsExample
{
    internal static class Program
    {
        // Shows the demo dialogs in turn, then a Prompt and the tag box, and prints what they return.
        // Each open dialog is answered after the given seconds: empty boxes get the given text, then
        // its OK (or Yes) button is pressed.
        [STAThread]
        private static void Main(string[] args)
        {
            int seconds = args.Length > 0 ? int.Parse(args[0]) : 3;
            string text = args.Length > 1 ? args[1] : "one; two ;three";
            Timer timer = new Timer { Interval = seconds * 1000 };
            timer.Tick += (sender, e) => Answer(text);
            timer.Start();

            UserDialogsSamples.ShowDemo();

            Prompt prompt = new Prompt("Prompt", "Enter input text here:", "", "check", true);
            Console.WriteLine($"Prompt: {prompt.ShowDialog()} \"{prompt.Result}\" checked={prompt.CheckedState}");
            GetSetString tags = new GetSetString();
            Console.WriteLine($"Tags: {tags.BeginShow()} [{string.Join("|", tags.Tags)}]");
        }

        private static void Answer(string text)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
            if (form == null)
                return;
            Console.WriteLine($"Answering \"{form.Text}\"");
            foreach (TextBox box in All(form).OfType<TextBox>().Where(box => box.Text == ""))
                box.Text = text;
            All(form).OfType<Button>().First(button => button.DialogResult == DialogResult.OK || button.DialogResult == DialogResult.Yes).PerformClick();
        }

        private static Control[] All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
    }
}
