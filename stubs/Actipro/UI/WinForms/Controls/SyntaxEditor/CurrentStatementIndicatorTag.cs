// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.CurrentStatementIndicatorTag: the
// statement a debugger stopped at, drawn as a yellow arrow in the indicator margin over text on
// yellow, unless the highlighting style registry has a style for "CurrentStatement".
using System.Drawing;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class CurrentStatementIndicatorTag : IndicatorClassificationTagBase
    {
        private static readonly IClassificationType Type = new ClassificationType("CurrentStatement");

        public override IClassificationType ClassificationType => Type;

        internal override Color DefaultForeground => Color.Black;

        internal override Color DefaultBackground => Color.Yellow;
    }
}
