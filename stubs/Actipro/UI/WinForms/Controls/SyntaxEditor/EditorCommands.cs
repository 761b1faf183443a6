// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorCommands: the edits a view
// can be told to run.
using System;
using System.Linq;
using ActiproSoftware.Text.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public static class EditorCommands
    {
        /// <summary>
        /// Deletes the selection, or the character after the caret.
        /// </summary>
        public static IEditAction Delete { get; } = new EditAction(view => view.Delete(false));

        /// <summary>
        /// Puts the language's line comment delimiter before the text of each non-blank line; a
        /// language without one is left alone.
        /// </summary>
        public static IEditAction CommentLines { get; } = new EditAction(view => EditWithDelimiter(view, (line, at, delimiter) => line.Insert(at, delimiter)));

        /// <summary>
        /// Takes the language's line comment delimiter from before the text of each line.
        /// </summary>
        public static IEditAction UncommentLines { get; } = new EditAction(view => EditWithDelimiter(view, (line, at, delimiter) => string.CompareOrdinal(line, at, delimiter, 0, delimiter.Length) == 0 ? line.Remove(at, delimiter.Length) : line));

        /// <summary>
        /// Types a tab at an empty selection, or puts one before each non-blank line selected.
        /// </summary>
        public static IEditAction Indent { get; } = new EditAction(view =>
        {
            if (view.Selection.IsZeroLength)
                view.Type("\t");
            else
                view.EditLines(line => line.Trim().Length == 0 ? line : "\t" + line);
        });

        /// <summary>
        /// Takes a tab, or up to four spaces, from the start of each line selected.
        /// </summary>
        public static IEditAction Outdent { get; } = new EditAction(view => view.EditLines(line => line.StartsWith("\t") ? line.Substring(1) : line.Substring(Math.Min(4, line.Length - line.TrimStart(' ').Length))));

        private static void EditWithDelimiter(EditorView view, Func<string, int, string, string> edit)
        {
            string delimiter = view.SyntaxEditor.Document.Language.GetServices<LineCommenter>().FirstOrDefault()?.Delimiter;
            if (delimiter != null)
                view.EditLines(line => line.Trim().Length == 0 ? line : edit(line, line.Length - line.TrimStart().Length, delimiter));
        }
    }
}
