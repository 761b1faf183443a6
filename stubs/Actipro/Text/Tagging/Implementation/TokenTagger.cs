// Stand-in for ActiproSoftware.Text.Tagging.Implementation.TokenTagger: tags each token of a
// snapshot, made by the document language's lexer, with the classification type ClassifyToken
// gives it.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Tagging.Implementation
{
    public class TokenTagger : ITagger<ITokenTag>
    {
        public TokenTagger(ICodeDocument document)
        {
            Document = document;
        }

        public ICodeDocument Document { get; }

        public virtual IClassificationType ClassifyToken(IToken token)
        {
            return null;
        }

        public IEnumerable<TagSnapshotRange<ITokenTag>> GetTags(TextSnapshotRange snapshotRange)
        {
            TextRange range = snapshotRange.TextRange;
            foreach (IToken token in ((TextSnapshot)snapshotRange.Snapshot).Tokens)
            {
                if (token.EndOffset > range.StartOffset && token.StartOffset < range.EndOffset)
                    yield return new TagSnapshotRange<ITokenTag>(new TextSnapshotRange(snapshotRange.Snapshot, new TextRange(token.StartOffset, token.EndOffset)), new TokenTag(token, ClassifyToken(token)));
            }
        }
    }
}
