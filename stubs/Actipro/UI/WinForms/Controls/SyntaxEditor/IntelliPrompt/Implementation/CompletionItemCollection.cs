// Stand-in for the item collection class of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.
using System.Collections.Generic;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    internal class CompletionItemCollection : List<CompletionItem>, ICompletionItemCollection
    {
    }
}
