// Stand-in for ActiproSoftware.Text.ICodeDocument: a document of text in a language, with a
// property bag for the objects made for it.
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.Text
{
    public interface ICodeDocument
    {
        ITextSnapshot CurrentSnapshot { get; }

        ISyntaxLanguage Language { get; set; }

        PropertyDictionary Properties { get; }
    }
}
