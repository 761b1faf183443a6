// Stand-in for the text buffer reader of ActiproSoftware.Text, over a string.
namespace ActiproSoftware.Text
{
    internal class TextBufferReader : ITextBufferReader
    {
        private readonly string _text;

        internal TextBufferReader(string text)
        {
            _text = text;
        }

        public int Offset { get; internal set; }

        public bool IsAtEnd => Offset >= _text.Length;

        public bool IsAtStart => Offset <= 0;

        public char Read() => IsAtEnd ? '\0' : _text[Offset++];

        public char Peek() => IsAtEnd ? '\0' : _text[Offset];

        public char ReadReverse() => IsAtStart ? '\0' : _text[--Offset];

        public char PeekReverse() => IsAtStart ? '\0' : _text[Offset - 1];

        public string GetSubstring(int offset, int length) => _text.Substring(offset, length);
    }
}
