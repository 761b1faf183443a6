// Stand-in for ActiproSoftware.Text.TextRange: a range of offsets.
using System;

namespace ActiproSoftware.Text
{
    public struct TextRange
    {
        public TextRange(int startOffset, int endOffset)
        {
            StartOffset = startOffset;
            EndOffset = endOffset;
        }

        public int StartOffset { get; }

        public int EndOffset { get; }

        public int FirstOffset => Math.Min(StartOffset, EndOffset);

        public int Length => EndOffset - StartOffset;
    }
}
