// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.DirectImageSourceProvider:
// a completion item's image given as is.
using System.Drawing;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class DirectImageSourceProvider : IImageSourceProvider
    {
        public DirectImageSourceProvider(Image image)
        {
            Image = image;
        }

        public Image Image { get; }
    }
}
