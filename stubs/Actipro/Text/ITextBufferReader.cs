// Stand-in for ActiproSoftware.Text.ITextBufferReader: the reader a lexer moves through the text.
// Reading or peeking past either end gives '\0' and leaves the offset where it is.
namespace ActiproSoftware.Text
{
    public interface ITextBufferReader
    {
        int Offset { get; }

        bool IsAtEnd { get; }

        bool IsAtStart { get; }

        char Read();

        char Peek();

        char ReadReverse();

        char PeekReverse();

        string GetSubstring(int offset, int length);
    }
}
