// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.CodeSnippetFolder:
// the code snippets of the .snippet files in a folder and its subfolders, each the text of its
// Code element by its Title, without the $end$ and $selected$ markers. A missing folder has none.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class CodeSnippetFolder : ICodeSnippetFolder
    {
        private CodeSnippetFolder(string name)
        {
            Name = name;
        }

        public string Name { get; }

        internal Dictionary<string, string> Snippets { get; } = new Dictionary<string, string>();

        public static ICodeSnippetFolder LoadFrom(string path, string name)
        {
            CodeSnippetFolder folder = new CodeSnippetFolder(name);
            if (!Directory.Exists(path))
                return folder;
            foreach (string file in Directory.GetFiles(path, "*.snippet", SearchOption.AllDirectories))
            {
                XDocument document = XDocument.Load(file);
                string title = document.Descendants().FirstOrDefault(element => element.Name.LocalName == "Title")?.Value ?? Path.GetFileNameWithoutExtension(file);
                string code = document.Descendants().FirstOrDefault(element => element.Name.LocalName == "Code")?.Value;
                if (code != null)
                    folder.Snippets[title] = code.Replace("$end$", string.Empty).Replace("$selected$", string.Empty);
            }
            return folder;
        }
    }
}
