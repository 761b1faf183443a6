// Stand-in for ActiproSoftware.Text.Tagging.ITokenTag: the classification tag of a token.
namespace ActiproSoftware.Text.Tagging
{
    public interface ITokenTag : IClassificationTag
    {
        IToken Token { get; }
    }
}
