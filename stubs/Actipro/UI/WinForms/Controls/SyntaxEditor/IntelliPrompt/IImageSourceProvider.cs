// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.IImageSourceProvider:
// the image of a completion item. The stand-in list shows text only.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt
{
    public interface IImageSourceProvider
    {
    }
}
