// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.CompletionMatchOptions:
// how typed text matches completion items.
using System;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt
{
    [Flags]
    public enum CompletionMatchOptions
    {
        None = 0,
        IsCaseInsensitive = 1,
        UseAcronyms = 2
    }
}
