// Stand-in for the current statement manager of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators:
// the one range a debugger has stopped at.
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators
{
    public class CurrentStatementIndicatorManager : IndicatorTagManager<CurrentStatementIndicatorTag>
    {
        internal CurrentStatementIndicatorManager(IndicatorManager owner) : base(owner)
        {
        }

        public void SetInstance(TextSnapshotRange snapshotRange)
        {
            Clear();
            Add(snapshotRange.TextRange, new CurrentStatementIndicatorTag());
        }
    }
}
