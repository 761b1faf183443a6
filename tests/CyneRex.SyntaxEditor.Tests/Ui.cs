using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms controls of one process are made and driven on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyneRex.SyntaxEditor.Tests
{
    // Drives controls as a user does, through their own handlers, and answers the dialogs they open.
    internal static class Ui
    {
        internal static void Send(Control control, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        internal static void Press(Control control, Keys keys)
        {
            Send(control, "OnKeyDown", new KeyEventArgs(keys));
            Send(control, "OnKeyUp", new KeyEventArgs(keys));
        }

        internal static void Click(Control control, MouseButtons button, Point location)
        {
            Send(control, "OnMouseDown", new MouseEventArgs(button, 1, location.X, location.Y, 0));
            Send(control, "OnMouseUp", new MouseEventArgs(button, 1, location.X, location.Y, 0));
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        // Runs the action; each modal dialog it opens is handed to the answer, then closed. Gives the
        // message of each (a message box's text, else the form's caption).
        internal static List<string> WithDialogs(Action action, Action<Form> answer = null)
        {
            List<string> shown = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal && !before.Contains(form)).ToList())
                    {
                        before.Add(form);
                        shown.Add(form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form) as string ?? form.Text);
                        answer?.Invoke(form);
                        if (form.Visible)
                            form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
