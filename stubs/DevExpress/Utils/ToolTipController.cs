// Stand-in for DevExpress.Utils.ToolTipController: shows, in a WinForms ToolTip, the text that
// each client control's IToolTipControlClient gives when the mouse enters the control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Dictionary<Control, IToolTipControlClient> _clients = new Dictionary<Control, IToolTipControlClient>();

        public static ToolTipController DefaultController { get; } = new ToolTipController();

        /// <summary>
        /// Keeps a shown tip up for as long as the mouse stays over the control.
        /// </summary>
        public bool KeepWhileHovered
        {
            get { return _toolTip.AutoPopDelay == short.MaxValue; }
            set { _toolTip.AutoPopDelay = value ? short.MaxValue : 5000; }
        }

        public void AddClientControl(Control control)
        {
            AddClientControl(control, control as IToolTipControlClient);
        }

        public void AddClientControl(Control control, IToolTipControlClient client)
        {
            if (!_clients.ContainsKey(control))
                control.MouseEnter += OnMouseEnter;
            _clients[control] = client;
        }

        public void RemoveClientControl(Control control)
        {
            if (!_clients.Remove(control))
                return;
            control.MouseEnter -= OnMouseEnter;
            _toolTip.SetToolTip(control, null);
        }

        private void OnMouseEnter(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            IToolTipControlClient client = _clients[control];
            ToolTipControlInfo info = client != null && client.ShowToolTips ? client.GetObjectInfo(control.PointToClient(Control.MousePosition)) : null;
            _toolTip.SetToolTip(control, info?.Text);
        }
    }
}
