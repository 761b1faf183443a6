// Stand-in for ActiproSoftware.Text.IClassificationType: a kind of text (keyword, comment, ...),
// coloured by the highlighting style registered under its key.
namespace ActiproSoftware.Text
{
    public interface IClassificationType
    {
        string Key { get; }

        string Description { get; }
    }
}
