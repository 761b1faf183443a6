/*
 * Supplies its own tooltip content to DevExpress's shared default ToolTipController. The
 * constructor registers each instance with that controller and Dispose unregisters it. In between,
 * the controller calls GetObjectInfo, which builds the tooltip from the ToolTip, anchor, location,
 * icon and SuperTip properties. Derived controls can override those properties or GetObjectInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace CyneRex.SyntaxEditor.MacrosEditor
{
    public class XtraUserControlToolTipable : XtraUserControl, IToolTipControlClient
    {
        private System.ComponentModel.IContainer components;

        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        [DXCategory("ToolTip")]
        [DefaultValue("")]
        public virtual string ToolTip { get; set; } = "";

        [DXCategory("ToolTip")]
        [DefaultValue(ToolTipAnchor.Default)]
        public virtual ToolTipAnchor ToolTipAnchor { get; set; }

        [DXCategory("ToolTip")]
        [DefaultValue(ToolTipLocation.TopRight)]
        public virtual ToolTipLocation ToolTipLocation { get; set; } = ToolTipLocation.TopRight;

        [DXCategory("ToolTip")]
        [DefaultValue(ToolTipIconType.Information)]
        public virtual ToolTipIconType ToolTipIconType { get; set; } = ToolTipIconType.Information;

        [Editor("DevExpress.XtraEditors.Design.ToolTipContainerUITypeEditor, DevExpress.XtraEditors.v18.2.Design", typeof(UITypeEditor))]
        [DXCategory("ToolTip")]
        public virtual SuperToolTip SuperTip { get; set; }

        [DXCategory("ToolTip")]
        [DefaultValue(true)]
        public virtual bool ShowToolTips { get; set; } = true;

        #region Ctor

        public XtraUserControlToolTipable()
        {
            InitializeComponent();

            // KeepWhileHovered is set on the shared default controller, so it affects every
            // control that uses it, not only this one.
            ToolTipController.DefaultController.KeepWhileHovered = true;
            ToolTipController.DefaultController.AddClientControl(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Unregistration runs whatever the disposing flag is, so the shared controller drops
            // this control in both dispose paths.
            ToolTipController.DefaultController.RemoveClientControl(this);

            base.Dispose(disposing);
        }
        #endregion

        public virtual ToolTipControlInfo GetObjectInfo(System.Drawing.Point point)
        {
            // Returning null suppresses the tooltip entirely.
            if (!ShowToolTips)
                return null;

            // The point argument is ignored: the bounds cover the whole client area in screen
            // coordinates, so the same tooltip appears anywhere over the control. A non-null
            // SuperTip switches the type from Standard to SuperTip.
            return new ToolTipControlInfo(this, ToolTip)
            {
                Text = ToolTip,
                ToolTipAnchor = ToolTipAnchor,
                ToolTipLocation = ToolTipLocation,
                IconType = ToolTipIconType,
                SuperTip = SuperTip,
                Object = this,
                ToolTipType = (SuperTip == null) ? ToolTipType.Standard: ToolTipType.SuperTip,
                ObjectBounds = this.RectangleToScreen(this.ClientRectangle),
            };
        }
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

    }
}
