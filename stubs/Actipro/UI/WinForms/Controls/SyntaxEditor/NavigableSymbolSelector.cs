// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.NavigableSymbolSelector, the list
// of the types and members of an editor's document that a parser finds: a WinForms drop-down list.
// The stand-in languages have no parser, so the list stays empty.
using System.Windows.Forms;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class NavigableSymbolSelector : ComboBox
    {
        public NavigableSymbolSelector()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public SyntaxEditor SyntaxEditor { get; set; }
    }
}
