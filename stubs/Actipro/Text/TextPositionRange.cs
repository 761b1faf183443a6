// Stand-in for ActiproSoftware.Text.TextPositionRange: a range from one position to another.
using System.Collections.Generic;

namespace ActiproSoftware.Text
{
    public struct TextPositionRange
    {
        public TextPositionRange(TextPosition startPosition, TextPosition endPosition)
        {
            StartPosition = startPosition;
            EndPosition = endPosition;
        }

        public TextPosition StartPosition { get; }

        public TextPosition EndPosition { get; }

        public static IList<TextPositionRange> CreateCollection(TextPositionRange positionRange, bool isReversed)
        {
            return new List<TextPositionRange> { positionRange };
        }
    }
}
