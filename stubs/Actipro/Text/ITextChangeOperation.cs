// Stand-in for ActiproSoftware.Text.ITextChangeOperation: one replacement of a text change, with
// the text inserted as it was given.
namespace ActiproSoftware.Text
{
    public interface ITextChangeOperation
    {
        bool HasInsertion { get; }

        string InsertedText { get; }
    }
}
