// Stand-in for Geckofx (the Gecko engine for WinForms), only what 005's PromptFactoryProxy calls.
using System;

namespace Gecko.Interfaces
{
    public interface nsIPromptFactory
    {
        IntPtr GetPrompt(mozIDOMWindowProxy aParent, ref Guid iid);
    }
}
