// Stand-in for ActiproSoftware.Text.TextPosition: a line and a character in it, both from 0.
namespace ActiproSoftware.Text
{
    public struct TextPosition
    {
        public TextPosition(int line, int character)
        {
            Line = line;
            Character = character;
        }

        public TextPosition(TextPosition position) : this(position.Line, position.Character)
        {
        }

        public int Line { get; }

        public int Character { get; }

        /// <summary>
        /// The line as shown to a user, from 1.
        /// </summary>
        public int DisplayLine => Line + 1;
    }
}
