// Stand-in for ActiproSoftware.Text.ITextFormatter: a language service that lays out code again.
using System.Collections.Generic;

namespace ActiproSoftware.Text
{
    public interface ITextFormatter
    {
        void Format(ITextSnapshot snapshot, IList<TextPositionRange> positionRanges);
    }
}
