using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CyneRex.SyntaxEditor.Properties;

namespace CyneRex.SyntaxEditor.CodeEditor.Forms
{
    /// <summary>
    /// Asks for a line of the editor's text, from 1, and a column in it, and moves the caret there.
    /// The fields start at the caret's line and column.
    /// </summary>
    public class GoToLine : XtraForm
    {
        private readonly LabelControl lineInfo = new LabelControl { Location = new Point(12, 12) };
        private readonly TextEdit lineText = new TextEdit { Location = new Point(12, 32), Width = 220 };
        private readonly LabelControl columnInfo = new LabelControl { Location = new Point(12, 62) };
        private readonly TextEdit columnText = new TextEdit { Location = new Point(12, 82), Width = 220 };
        private readonly SimpleButton goButton = new SimpleButton { Location = new Point(132, 114), Size = new Size(100, 25) };
        private CodeEditor editor;

        public GoToLine()
        {
            Text = CyneRex_SyntaxEditorStringResources.переход_на_строку;
            goButton.Text = CyneRex_SyntaxEditorStringResources.перейти;
            goButton.Click += GoButton_Click;
            Controls.AddRange(new Control[] { lineInfo, lineText, columnInfo, columnText, goButton });
            AcceptButton = goButton;
            ClientSize = new Size(244, 151);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public CodeEditor Editor
        {
            get => editor;
            set
            {
                editor = value;
                int column = editor.SyntaxEditor.ActiveView.Selection.CaretPosition.Character + 1;
                lineInfo.Text = string.Format(CyneRex_SyntaxEditorStringResources.номер_строки_0__1, editor.CurrentLine, editor.LinesCount);
                columnInfo.Text = string.Format(CyneRex_SyntaxEditorStringResources.номер_столбца, column);
                lineText.Text = editor.CurrentLine.ToString();
                columnText.Text = column.ToString();
            }
        }

        /// <summary>
        /// A line or column that is not a number keeps the form open.
        /// </summary>
        private void GoButton_Click(object sender, System.EventArgs e)
        {
            if (!int.TryParse(lineText.Text, out int line) || !int.TryParse(columnText.Text, out int column))
            {
                return;
            }

            editor.GoToLine(line, System.Math.Max(0, column - 1));
            DialogResult = DialogResult.OK;
        }
    }
}
