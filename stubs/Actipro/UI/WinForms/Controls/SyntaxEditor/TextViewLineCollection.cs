// Stand-in for the view line collection class of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.
using System.Collections.Generic;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    internal class TextViewLineCollection : List<ITextViewLine>, ITextViewLineCollection
    {
        internal TextViewLineCollection(IEnumerable<ITextViewLine> lines, int fullyVisibleCount) : base(lines)
        {
            FullyVisibleCount = fullyVisibleCount;
        }

        public int FullyVisibleCount { get; }
    }
}
