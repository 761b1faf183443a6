// Stand-in for ActiproSoftware.Text.Tagging.IClassificationTag: a tag telling the kind of its text.
namespace ActiproSoftware.Text.Tagging
{
    public interface IClassificationTag : ITag
    {
        IClassificationType ClassificationType { get; }
    }
}
