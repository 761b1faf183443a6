// Stand-in for the line commenter service of an ActiproSoftware.Text language: the delimiter that
// starts a line comment, which the comment and uncomment commands put before and take from lines.
namespace ActiproSoftware.Text.Implementation
{
    internal class LineCommenter
    {
        internal LineCommenter(string delimiter)
        {
            Delimiter = delimiter;
        }

        internal string Delimiter { get; }
    }
}
