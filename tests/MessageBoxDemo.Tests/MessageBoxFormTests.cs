using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MessageBoxDemo.Tests
{
    public class MessageBoxFormTests
    {
        [Fact]
        public void MessageBoxForm_ShowsCaptionTextAndGradient_ButtonClosesIt()
        {
            var form = new MessageBoxForm();
            form.Show();
            form.Snag_Caption = "Caption";
            form.Snag_Text = "Body";
            form.Gradient_Begin = Color.Red;
            form.MessageBoxGradientEnd = Color.Blue;

            Assert.Equal("Caption|Body", form.MessageBoxCaption + "|" + form.MessageBoxText);
            Assert.Equal(Color.Red, form.MessageBoxGradientBegin);
            Assert.Equal(Color.Blue, form.Gradient_End);
            var panel = form.Controls.Cast<Control>().Single();
            Assert.Equal(new[] { "Body", "Caption" }, panel.Controls.OfType<Label>().Select(l => l.Text).ToArray());

            panel.Controls.OfType<Button>().Single().PerformClick();

            Assert.True(form.IsDisposed);
        }
    }
}
