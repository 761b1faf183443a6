// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.ICompletionItemCollection:
// the items of a completion list.
using System.Collections.Generic;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt
{
    public interface ICompletionItemCollection : IList<CompletionItem>
    {
    }
}
