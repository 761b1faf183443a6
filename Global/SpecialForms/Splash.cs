using System.Drawing;
using System.Windows.Forms;

namespace Global.SpecialForms
{
    /// <summary>
    /// Окно без рамки с текстом; показывается сразу при создании и закрывается при Dispose.
    /// </summary>
    public class Splash : Form
    {
        /// <param name="location">Пустая точка ставит окно в центр экрана.</param>
        public Splash(string text, bool topMost, Point location)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = topMost;
            BackColor = Color.White;
            ClientSize = new Size(320, 90);
            if (location.IsEmpty)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                StartPosition = FormStartPosition.Manual;
                Location = location;
            }

            Controls.Add(new Label
            {
                Text = text,
                Dock = DockStyle.Fill,
                BorderStyle = BorderStyle.FixedSingle,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(FontFamily.GenericSansSerif, 11f)
            });

            Show();
            Application.DoEvents();
            Refresh();
        }
    }
}
