using System.Drawing;
using CyneRex.SyntaxEditor.MacrosEditor;
using CyneRex.SyntaxEditor.Types;

namespace CyneRex.SyntaxEditor.CodeCreator.Controls
{
    /// <summary>
    /// The look of a TextEditor's code box: its font, line wrapping and line numbers. A null font
    /// keeps the editor's own.
    /// </summary>
    public class TextEditorSettings
    {
        public Font Font { get; set; }

        public EditorWordWrap WordWrap { get; set; }

        public bool LineNumberMarginVisible { get; set; } = true;

        public void SettingsToEditor(ZSyntaxEditor editor)
        {
            if (Font != null)
                editor.Font = Font;
            editor.WordWrap = WordWrap;
            editor.IsLineNumberMarginVisible = LineNumberMarginVisible;
        }
    }
}
