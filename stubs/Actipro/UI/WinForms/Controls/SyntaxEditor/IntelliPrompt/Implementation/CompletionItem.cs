// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionItem:
// an item of a completion list; committing it puts its pre-text (by default its text) and
// post-text in place of the typed word, the caret between them.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class CompletionItem
    {
        public CompletionItem(string text, IImageSourceProvider imageSourceProvider) : this(text, imageSourceProvider, null, null, null)
        {
        }

        public CompletionItem(string text, IImageSourceProvider imageSourceProvider, IContentProvider descriptionProvider, string autoCompletePreText, string autoCompletePostText)
        {
            Text = text;
            ImageSourceProvider = imageSourceProvider;
            DescriptionProvider = descriptionProvider;
            AutoCompletePreText = autoCompletePreText;
            AutoCompletePostText = autoCompletePostText;
        }

        public string Text { get; }

        public IImageSourceProvider ImageSourceProvider { get; }

        public IContentProvider DescriptionProvider { get; }

        public string AutoCompletePreText { get; }

        public string AutoCompletePostText { get; }

        public override string ToString() => Text;
    }
}
