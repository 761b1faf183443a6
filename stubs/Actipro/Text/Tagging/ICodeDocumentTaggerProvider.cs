// Stand-in for ActiproSoftware.Text.Tagging.ICodeDocumentTaggerProvider: a language service that
// gives a document's tagger of a tag type, or null.
namespace ActiproSoftware.Text.Tagging
{
    public interface ICodeDocumentTaggerProvider
    {
        ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag;
    }
}
