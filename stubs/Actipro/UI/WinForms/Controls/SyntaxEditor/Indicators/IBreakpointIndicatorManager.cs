// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators.IBreakpointIndicatorManager:
// the breakpoints of a document.
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators
{
    public interface IBreakpointIndicatorManager
    {
        int Count { get; }

        IEnumerable<TagVersionRange<BreakpointIndicatorTag>> GetInstances();

        void Clear();

        /// <summary>
        /// Removes the breakpoint that starts on the range's first line, or else sets one on the range.
        /// </summary>
        void Toggle(TextSnapshotRange snapshotRange);
    }
}
