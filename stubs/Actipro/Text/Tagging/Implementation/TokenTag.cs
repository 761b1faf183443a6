// Stand-in for the token tag class of ActiproSoftware.Text.Tagging.Implementation.
namespace ActiproSoftware.Text.Tagging.Implementation
{
    internal class TokenTag : ITokenTag
    {
        internal TokenTag(IToken token, IClassificationType classificationType)
        {
            Token = token;
            ClassificationType = classificationType;
        }

        public IToken Token { get; }

        public IClassificationType ClassificationType { get; }
    }
}
