// Stand-in for the C# layout rules of ActiproSoftware.Text.Languages.CSharp: each line is indented
// by a tab for every brace open before it, a line starting with closing braces by as many fewer;
// braces in strings, characters and line comments do not count. A line with a comment keeps an
// opening brace at its end.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ActiproSoftware.Text.Languages.CSharp
{
    internal static class CSharpIndentation
    {
        /// <summary>
        /// The lines from start to end of the text laid out again.
        /// </summary>
        internal static string Format(string text, int start, int end, bool openingBraceOnNewLine)
        {
            int depth = Math.Max(0, Braces(text.Substring(0, start), out int _));
            List<string> lines = new List<string>();
            foreach (string line in text.Substring(start, end - start).Split('\n'))
            {
                string trimmed = line.Trim();
                bool split = openingBraceOnNewLine && trimmed.Length > 1 && trimmed.EndsWith("{") && Braces(trimmed, out int comment) > 0 && comment == trimmed.Length;
                foreach (string piece in split ? new[] { trimmed.Substring(0, trimmed.Length - 1).TrimEnd(), "{" } : new[] { trimmed })
                {
                    int closing = piece.TakeWhile(ch => ch == '}').Count();
                    lines.Add(piece.Length == 0 ? string.Empty : new string('\t', Math.Max(0, depth - closing)) + piece);
                    depth = Math.Max(0, depth + Braces(piece, out int _));
                }
            }
            return string.Join("\n", lines);
        }

        /// <summary>
        /// The opening braces less the closing ones, outside strings, characters and line comments;
        /// comment is where the last line comment starts, or the length.
        /// </summary>
        private static int Braces(string code, out int comment)
        {
            int count = 0;
            comment = code.Length;
            char quote = '\0';
            for (int i = 0; i < code.Length; i++)
            {
                char ch = code[i];
                if (quote != '\0')
                {
                    if (ch == '\\')
                        i++;
                    else if (ch == quote || ch == '\n')
                        quote = '\0';
                }
                else if (ch == '"' || ch == '\'')
                    quote = ch;
                else if (ch == '/' && i + 1 < code.Length && code[i + 1] == '/')
                {
                    comment = i;
                    i = code.IndexOf('\n', i) < 0 ? code.Length : code.IndexOf('\n', i);
                }
                else if (ch == '{')
                    count++;
                else if (ch == '}')
                    count--;
            }
            return count;
        }
    }
}
