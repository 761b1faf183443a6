// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.BreakpointIndicatorTag: a
// breakpoint, drawn as a red dot in the indicator margin over text in white on dark red, unless
// the highlighting style registry has a style for "Breakpoint".
using System.Drawing;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public class BreakpointIndicatorTag : IndicatorClassificationTagBase
    {
        private static readonly IClassificationType Type = new ClassificationType("Breakpoint");

        public override IClassificationType ClassificationType => Type;

        internal override Color DefaultForeground => Color.White;

        internal override Color DefaultBackground => Color.FromArgb(150, 58, 70);
    }
}
