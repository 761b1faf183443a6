// Stand-in for the IntelliPrompt manager of an ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
// editor and its view: the open sessions, and the list of the language's code snippets, whose
// chosen one goes in at the caret.
using System.Collections.Generic;
using System.Linq;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class IntelliPromptManager
    {
        private readonly SyntaxEditor _editor;

        internal IntelliPromptManager(SyntaxEditor editor)
        {
            _editor = editor;
        }

        public IList<CompletionSession> Sessions => _editor.Session == null ? new List<CompletionSession>() : new List<CompletionSession> { _editor.Session };

        /// <summary>
        /// Opens a list of the snippets of the language's CodeSnippetProvider; false when it has none.
        /// </summary>
        public bool RequestInsertSnippetSession()
        {
            CodeSnippetFolder folder = _editor.Document.Language.GetService<CodeSnippetProvider>()?.RootFolder as CodeSnippetFolder;
            if (folder == null || folder.Snippets.Count == 0)
                return false;
            CompletionSession session = new CompletionSession();
            foreach (KeyValuePair<string, string> snippet in folder.Snippets.OrderBy(pair => pair.Key))
                session.Items.Add(new CompletionItem(snippet.Key, null, null, snippet.Value, null));
            session.Open(_editor.ActiveView);
            return true;
        }
    }
}
