/*
 * Turns a DevExpress skinned form into one whose MainFormControl area acts as its title bar, and
 * whose border is painted without a caption. ControlAdded stores the first MainFormControl added
 * as a direct child. WndProc then checks each WM_NCHITTEST against that control's bounds.
 * CreateFormBorderPainter supplies FormPainterEx, which turns off caption drawing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins.XtraForm;
using DevExpress.XtraEditors;
using CyneRex.GlobalControls.AdditionalControls.Panels;

namespace CyneRex.GlobalControls.Forms
{
    public class ZennoXtraForm : XtraForm
    {
        /// <summary>
        /// Win32 hit-test result codes for WM_NCHITTEST; only the caption value is returned,
        /// written as 0x2 below.
        /// </summary>
        private const int HTCAPTION = 2;
        private const int HTLEFT = 10;
        private const int HTRIGHT = 11;
        private const int HTTOP = 12;
        private const int HTTOPLEFT = 13;
        private const int HTTOPRIGHT = 14;
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;

        private IContainer components;
        public MainFormControl MainFormControl { get; set; }
        
        public ZennoXtraForm()
        {
            this.InitializeComponent();

            this.Load += ZennoXtraForm_Load;
            this.ControlAdded += ZennoXtraForm_ControlAdded;
        }

        private void ZennoXtraForm_ControlAdded(object sender, ControlEventArgs e)
        {
            // The first MainFormControl added wins: later ones are ignored by ??, and other
            // control types give null from as, so the stored value stays.
            this.MainFormControl = this.MainFormControl ?? (e.Control as MainFormControl);
        }

        private void ZennoXtraForm_Load(object sender, EventArgs e)
        {

        }

        #region mainFormControlMouseDown
        protected override void WndProc(ref System.Windows.Forms.Message message)
        {
            if (message.Msg == 0x0084 && this.MainFormControl != null)
            {
                // LParam holds screen x in the low 16 bits and y in the high 16 bits, read signed,
                // so 0x00C80064 gives (100, 200).
                System.Drawing.Point mousePoint = new System.Drawing.Point(unchecked((int)message.LParam.ToInt64())); //mouse position
                System.Drawing.Point clientPoint = this.PointToClient(mousePoint);                    //relative to form
                
                // Strict comparisons leave points exactly on the control's edges to the default
                // hit-test.
                if (clientPoint.X > this.MainFormControl.Left & clientPoint.X < this.MainFormControl.Right &
                    clientPoint.Y > this.MainFormControl.Top & clientPoint.Y < this.MainFormControl.Bottom)   //action bar equal to form size
                {


                    // Returning before base.WndProc skips default hit-testing, so Windows treats
                    // this point as the caption, for example for dragging.
                    message.Result = (System.IntPtr)0x2;                                                  //trick the form into thinking it's the title
                    return;

                }

            }

            base.WndProc(ref message);
        }
        #endregion

       

        #region FormPainter
        protected override FormPainter CreateFormBorderPainter()
        {
            // Uses the application-wide default look and feel.
            return new FormPainterEx(this, UserLookAndFeel.Default.ActiveLookAndFeel);
        }
        #endregion

        #region dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(800, 450);
            base.FormBorderEffect = FormBorderEffect.Shadow;
            base.Name = "ZennoXtraForm";
            this.Text = "ZennoXtraForm";
            base.ResumeLayout(false);
        }
        #endregion
    }

    public class FormPainterEx : FormPainter
    {
        public FormPainterEx(Control owner, DevExpress.Skins.ISkinProvider provider) : base(owner, provider) { }

        protected override bool IsDrawCaption => false;
    }
}
