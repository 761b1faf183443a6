/*
 * A user control that draws no background and sets a transparent extended window style, so it can
 * lie over other controls and catch mouse input while they stay visible beneath it.
 */
using System.Windows.Forms;

namespace CyneRex.GlobalControls.AdditionalControls
{
    public class TransparentPanel : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private readonly int _wS_EX_TRANSPARENT = 0x20;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the transparent extended style to whatever styles the base class requests,
                // leaving the rest unchanged.
                cp.ExStyle |= _wS_EX_TRANSPARENT;
                return cp;
            }
        }

        public TransparentPanel()
        {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Left empty so no background is painted over the controls beneath.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TransparentPanel
            // 
            this.Name = "TransparentPanel";
            this.Size = new System.Drawing.Size(133, 102);
            this.ResumeLayout(false);
        }
    }
}
