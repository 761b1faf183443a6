// Stand-in for ActiproSoftware.Text.ITextSnapshot: a document's text at one version, with the
// header and footer text that go with it.
namespace ActiproSoftware.Text
{
    public interface ITextSnapshot
    {
        string Text { get; }

        string HeaderText { get; }

        string FooterText { get; }

        int Length { get; }
    }
}
