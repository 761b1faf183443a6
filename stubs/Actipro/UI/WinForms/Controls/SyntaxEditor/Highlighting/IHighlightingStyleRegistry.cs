// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.IHighlightingStyleRegistry:
// the highlighting styles of classification types, each known by its type's key.
using System.Collections.Generic;
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting
{
    public interface IHighlightingStyleRegistry
    {
        IEnumerable<IClassificationType> ClassificationTypes { get; }

        /// <summary>
        /// The style registered under the type's key, or null.
        /// </summary>
        IHighlightingStyle this[IClassificationType classificationType] { get; }

        void Register(IClassificationType classificationType, IHighlightingStyle style, bool overwriteExisting);
    }
}
