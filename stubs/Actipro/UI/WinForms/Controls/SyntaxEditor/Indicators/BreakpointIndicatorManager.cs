// Stand-in for the breakpoint manager class of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators.
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators
{
    internal class BreakpointIndicatorManager : IndicatorTagManager<BreakpointIndicatorTag>, IBreakpointIndicatorManager
    {
        internal BreakpointIndicatorManager(IndicatorManager owner) : base(owner)
        {
        }

        public void Toggle(TextSnapshotRange snapshotRange)
        {
            if (!RemoveOnLine(snapshotRange.StartLine.Index))
                Add(snapshotRange.TextRange, new BreakpointIndicatorTag());
        }
    }
}
