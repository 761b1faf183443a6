using System;
using System.Drawing;
using System.Windows.Forms;

namespace ResourceDownloader
{
	public partial class ResourceDownloadController
	{
		public sealed partial class ControllerForm
		{
			private void fk()
			{
				components = new System.ComponentModel.Container();
				SuspendLayout();
				AutoScaleMode = AutoScaleMode.Font;
				ClientSize = new Size(1, 1);
				FormBorderStyle = FormBorderStyle.None;
				Name = "ControllerForm";
				Opacity = 0.0;
				ShowInTaskbar = false;
				WindowState = FormWindowState.Minimized;
				ResumeLayout(false);
			}

			private void fk(object sender, EventArgs e)
			{
				Hide();
			}
		}
	}
}
