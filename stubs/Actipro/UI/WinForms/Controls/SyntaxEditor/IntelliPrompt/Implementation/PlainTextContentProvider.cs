// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.PlainTextContentProvider:
// a description given as plain text.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class PlainTextContentProvider : IContentProvider
    {
        private readonly string _text;

        public PlainTextContentProvider(string text)
        {
            _text = text;
        }

        public object GetContent() => _text;
    }
}
