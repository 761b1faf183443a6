using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UserDialogs.Tests
{
    // The dialogs are modal: a timer answers the open dialog from inside its loop, as a user would.
    public class DialogTests
    {
        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private static DialogResult Answered(Func<DialogResult> show, Action<Form> answer)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form == null)
                        return;
                    timer.Stop();
                    answer(form);
                };
                timer.Start();
                return show();
            }
        }

        private static Button ButtonOf(Form form, string text) => All(form).OfType<Button>().First(b => b.Text == text);

        [Fact]
        public void PromptReturnsTypedTextCheckStateAndOkOrCancel()
        {
            using (var prompt = new Prompt("Title", "Message", "original", "check", true))
            {
                bool checkBoxShown = false;
                Assert.Equal(DialogResult.OK, Answered(prompt.ShowDialog, form =>
                {
                    checkBoxShown = All(form).OfType<CheckBox>().Single().Visible;
                    All(form).OfType<TextBox>().Single().Text = "typed";
                    All(form).OfType<CheckBox>().Single().Checked = false;
                    ButtonOf(form, "OK").PerformClick();
                }));
                Assert.True(checkBoxShown);
                Assert.Equal("typed", prompt.Result);
                Assert.False(prompt.CheckedState);
            }
            using (var prompt = new Prompt("Title", "Message", "original", "", true))
            {
                bool checkBoxShown = true;
                Assert.Equal(DialogResult.Cancel, Answered(prompt.ShowDialog, form =>
                {
                    checkBoxShown = All(form).OfType<CheckBox>().Single().Visible;
                    ButtonOf(form, "Cancel").PerformClick();
                }));
                Assert.False(checkBoxShown);
                Assert.Equal("original", prompt.Result);
            }
        }

        [Fact]
        public void GetSetStringAcceptsOnlyNonEmptyTextAndSplitsTags()
        {
            using (var dialog = new GetSetString())
            {
                Assert.Equal("Установка тегов", dialog.Text);
                Action<Form> type(string text) => form =>
                {
                    All(form).OfType<TextBox>().Single().Text = text;
                    ButtonOf(form, "OK").PerformClick();
                };
                Assert.Equal(DialogResult.OK, Answered(dialog.BeginShow, type("a; b ;;c")));
                Assert.Equal("a; b ;;c", dialog.Result);
                Assert.Equal("a,b,,c", string.Join(",", dialog.Tags));

                Assert.Equal(DialogResult.Cancel, Answered(dialog.BeginShow, type("")));
                Assert.Equal("a; b ;;c", dialog.Result);
            }
        }

        [Fact]
        public void GetSetStringConfirmsOnEnter()
        {
            using (var dialog = new GetSetString("Caption", "Text"))
            {
                Assert.Equal(DialogResult.OK, Answered(dialog.BeginShow, form =>
                {
                    TextBox box = All(form).OfType<TextBox>().Single();
                    box.Text = "tag";
                    typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new PreviewKeyDownEventArgs(Keys.Return) });
                }));
                Assert.Equal("tag", dialog.Result);
            }
        }

        [Fact]
        public void ShowDemoShowsEachDialogInTurn()
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (form == null || !form.Visible)
                    return;
                shown.Add(form.Text + ":" + string.Join("|", All(form).OfType<CheckBox>().Where(c => c.Visible).Select(c => c.Text)));
                form.Close();
            };
            timer.Start();
            try
            {
                UserDialogsSamples.ShowDemo();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Equal("Alert:Checkbox,Alert:Checkbox,Авторизация:игнорировать запросы авторизации,Confirm:,Confirm:,Prompt:check,Prompt:check", string.Join(",", shown));
        }
    }
}
