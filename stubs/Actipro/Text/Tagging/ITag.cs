// Stand-in for ActiproSoftware.Text.Tagging.ITag: data a tagger puts on a range of text.
namespace ActiproSoftware.Text.Tagging
{
    public interface ITag
    {
    }
}
