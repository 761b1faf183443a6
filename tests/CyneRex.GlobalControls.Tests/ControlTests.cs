using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyneRex.GlobalControls.AdditionalControls;
using CyneRex.GlobalControls.AdditionalControls.Panels;
using CyneRex.GlobalControls.Forms;
using CyneRex.GlobalControls.Helpers;
using DevExpress.XtraEditors;
using ThemeManager;
using Xunit;

namespace CyneRex.GlobalControls.Tests
{
    public class ControlTests
    {
        static ControlTests()
        {
            ZenvalorSkin.Init();
        }

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        private static void Raise(Control control, string method, EventArgs e) => typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        private static void Click(Control control, int x, int y)
        {
            Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Raise(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        private static Color PixelOf(Control control, int x, int y)
        {
            using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
                return bitmap.GetPixel(x, y);
            }
        }

        [Fact]
        public void LabelButton_DrawsStateColoursAndImage_AndRaisesCustomEvents()
        {
            using (Form form = new Form())
            {
                LabelButton button = new LabelButton { SizeMode = LabelButtonSizeMode.Large, MainText = "Record", ActAsCheckButton = true, CommonImage = ZennoGraphicsHelper.GetRectangleIcon(new Size(32, 32), Color.Red) };
                form.Controls.Add(button);
                form.Show();
                string events = "";
                button.CustomMouseEnter += (sender, e) => events += "enter ";
                button.CustomMouseLeave += (sender, e) => events += "leave ";
                button.CustomCheckedChanged += (sender, e) => events += "checked:" + button.Checked + " ";
                button.CustomMouseClick += (sender, e) => events += "click:" + button.Checked + " ";
                LabelControl label = Field<LabelControl>(button, "lc");
                Assert.Equal(new Size(64, 70), label.Size);
                Assert.Equal("Record", label.Text);
                Assert.Equal(Color.Red.ToArgb(), PixelOf(label, 32, 20).ToArgb());

                Raise(label, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(StyleInfo.Instance.ButtonHoverColor.Value.ToArgb(), PixelOf(label, 2, 2).ToArgb());
                Click(label, 10, 10);
                Click(label, 100, 10);
                Raise(label, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal("enter checked:True click:True checked:False leave ", events);

                button.Checked = true;
                Assert.Equal(StyleInfo.Instance.ButtonPressColor.Value.ToArgb(), PixelOf(label, 2, 2).ToArgb());
                button.Enabled = false;
                events = "";
                Click(label, 10, 10);
                Assert.Equal("", events);
            }
        }

        [Fact]
        public void ProfileButton_ShowsAdditionalTextInLargeMode_AndTakesClicksOnItsOverlay()
        {
            using (Form form = new Form())
            {
                ProfileButton button = new ProfileButton { SizeMode = LabelButtonSizeMode.Large, MainText = "Profile", AdditionalText = "user", ActAsCheckButton = true, CommonImage = new Bitmap(24, 24) };
                form.Controls.Add(button);
                form.Show();
                LabelControl additional = Field<LabelControl>(button, "lcAdditionalText");
                TransparentPanel overlay = Field<TransparentPanel>(button, "transparentPanel");
                Assert.True(additional.Visible && overlay.Visible);
                Assert.Equal("user", additional.Text);
                Assert.Equal(new Rectangle(0, 0, 64, 70), overlay.Bounds);

                string events = "";
                button.CustomMouseClick += (sender, e) => events += "click:" + button.Checked + " ";
                Raise(overlay, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(StyleInfo.Instance.ButtonHoverColor.Value, additional.BackColor);
                Raise(overlay, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Assert.Equal("click:True ", events);

                button.SizeMode = LabelButtonSizeMode.Medium;
                Assert.False(additional.Visible || overlay.Visible);
            }
        }

        [Fact]
        public void MainFormControl_MinimisesMaximisesAndClosesItsForm_AndRaisesHelpByEvent()
        {
            ZennoXtraForm form = new ZennoXtraForm();
            MainFormControl header = new MainFormControl { Dock = DockStyle.Fill, HelpLinkButtonType = HelpLinkButtonType.ByEvent };
            form.Controls.Add(header);
            Assert.Same(header, form.MainFormControl);
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            int helps = 0;
            header.HelpLinkClicked += (sender, e) => helps++;

            Click(Field<LabelControl>(Field<LabelButton>(header, "lbHelp"), "lc"), 5, 5);
            Assert.Equal(1, helps);
            Click(Field<LabelControl>(Field<LabelButton>(header, "lbMaximize"), "lc"), 5, 5);
            Assert.Equal(FormWindowState.Maximized, form.WindowState);
            Assert.Equal(38, header.Header.Height);
            Click(Field<LabelControl>(Field<LabelButton>(header, "lbMaximize"), "lc"), 5, 5);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            Assert.Equal(30, header.Header.Height);
            Click(Field<LabelControl>(Field<LabelButton>(header, "lbMinimize"), "lc"), 5, 5);
            Assert.Equal(FormWindowState.Minimized, form.WindowState);
            form.WindowState = FormWindowState.Normal;

            Message hitTest = Message.Create(form.Handle, 0x84, IntPtr.Zero, (IntPtr)(form.PointToScreen(new Point(header.Width / 2, 10)).Y << 16 | form.PointToScreen(new Point(header.Width / 2, 10)).X));
            object[] arguments = { hitTest };
            typeof(ZennoXtraForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
            Assert.Equal((IntPtr)2, ((Message)arguments[0]).Result);

            bool closed = false;
            form.FormClosed += (sender, e) => closed = true;
            Click(Field<LabelControl>(Field<LabelButton>(header, "lbClose"), "lc"), 5, 5);
            Assert.True(closed);
        }

        [Fact]
        public void ZennoGraphicsHelper_DrawsRoundedRectanglesAndColourIcons()
        {
            using (Bitmap icon = ZennoGraphicsHelper.GetRectangleIcon(new Size(14, 14), Color.Teal))
                Assert.True(new[] { icon.GetPixel(0, 0), icon.GetPixel(13, 13), icon.GetPixel(7, 7) }.All(pixel => pixel.ToArgb() == Color.Teal.ToArgb()));
            using (Bitmap bitmap = new Bitmap(40, 40))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.DrawRoundedRectangle(new Rectangle(0, 0, 40, 40), 20, Color.Blue, 2, false);
                Assert.Equal(0, bitmap.GetPixel(1, 1).A);
                Assert.Equal(0, bitmap.GetPixel(20, 20).A);
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(20, 1).ToArgb());
                graphics.DrawRoundedRectangle(new Rectangle(0, 0, 40, 40), 20, Color.Blue);
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(20, 20).ToArgb());
            }
        }
    }
}
