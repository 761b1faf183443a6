// Stand-in for ActiproSoftware.Text.ITextSnapshot: a document's text at one version, with the
// header and footer text that go with it, its lines and words.
namespace ActiproSoftware.Text
{
    public interface ITextSnapshot
    {
        string Text { get; }

        string HeaderText { get; }

        string FooterText { get; }

        int Length { get; }

        ITextSnapshotLineCollection Lines { get; }

        TextSnapshotRange SnapshotRange { get; }

        /// <summary>
        /// The text with each line ending written as the terminator.
        /// </summary>
        string GetText(LineTerminator lineTerminator);

        string GetSubstring(TextRange textRange);

        /// <summary>
        /// The word at the offset (letters, digits and '_'), the run of blanks there, or else the
        /// one character there.
        /// </summary>
        string GetWordText(int offset);

        TextRange GetWordTextRange(int offset);
    }
}
