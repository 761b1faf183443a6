/*
 * Holds two small data types for popup menus: a DevExpress bar item with its position and child
 * flag, and the text, point and tree list passed when text is selected.
 */
using System;
using System.CodeDom;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace CyneRex.SyntaxEditor.Types
{
    /// <summary>
    /// Wraps a bar item with its position and whether it has children.
    /// </summary>
    public class PopUpItem
    {
        public BarItem Control { get; set; }
        public int Index { get; set; }
        public bool HasChildren { get; set; }
        public PopUpItem(BarItem control, int index, bool hasChildren)
        {
            Control = control;
            Index = index;
            HasChildren = hasChildren;
        }
    }

    /// <summary>
    /// Event data for a text selection: the chosen text, a screen point and the source TreeList.
    /// </summary>
    public class SelectTextEventAgrs
    {
        public string Text { get; set; }
        public Point Location { get; set; }
        public TreeList Tree { get; set; }
        public SelectTextEventAgrs(string text, Point location, TreeList tree)
        {
            Text = text;
            Location = location;
            Tree = tree;
        }
    }
}
