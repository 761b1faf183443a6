// Stand-in for ActiproSoftware.Text.Languages.CSharp.Implementation.CSharpTextFormatter: lays the
// lines of the ranges out again by their braces, as one change of the snapshot's document.
using System.Collections.Generic;
using ActiproSoftware.Text.Languages.CSharp;

namespace ActiproSoftware.Text.Languages.CSharp.Implementation
{
    public class CSharpTextFormatter : ITextFormatter
    {
        /// <summary>
        /// Moves an opening brace that ends a line onto a line of its own.
        /// </summary>
        public bool IsOpeningBraceOnNewLine { get; set; }

        public void Format(ITextSnapshot snapshot, IList<TextPositionRange> positionRanges)
        {
            TextSnapshot textSnapshot = (TextSnapshot)snapshot;
            foreach (TextPositionRange range in positionRanges)
            {
                string text = textSnapshot.Text;
                int start = textSnapshot.LineStart(range.StartPosition.Line), end = textSnapshot.LineEnd(range.EndPosition.Line);
                string formatted = CSharpIndentation.Format(text, start, end, IsOpeningBraceOnNewLine);
                if (formatted != text.Substring(start, end - start))
                    textSnapshot.Document.Change(start, end - start, formatted, null, true);
            }
        }
    }
}
