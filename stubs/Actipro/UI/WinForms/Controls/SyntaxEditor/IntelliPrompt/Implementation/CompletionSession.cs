// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation.CompletionSession:
// a completion list opened at the caret of a view, in a small window below it. The word typed
// since it opened (letters, digits, '_') selects the first item whose text, or with UseAcronyms
// whose capitals, start with it; Enter, Tab or a double click commits the selected item, in place
// of the word; Escape, or the caret leaving the word, closes the list. With CanCommitWithoutPopup,
// a word already typed that one item alone matches is committed at once.
using System;
using System.Linq;
using System.Windows.Forms;
using ActiproSoftware.Text;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    public class CompletionSession
    {
        private SyntaxEditor _editor;
        private int _startOffset;
        private CompletionPopup _popup;

        public bool CanCommitWithoutPopup { get; set; }

        public bool CanHighlightMatchedText { get; set; }

        public CompletionMatchOptions MatchOptions { get; set; }

        public ICompletionItemCollection Items { get; } = new CompletionItemCollection();

        public void SortItems()
        {
            ((CompletionItemCollection)Items).Sort((a, b) => string.Compare(a.Text, b.Text, StringComparison.OrdinalIgnoreCase));
        }

        public void Open(IEditorView view)
        {
            _editor = view.SyntaxEditor;
            string text = _editor.Document.CurrentSnapshot.Text;
            int caret = view.Selection.CaretOffset;
            _startOffset = caret;
            while (_startOffset > 0 && IsWordCharacter(text[_startOffset - 1]))
                _startOffset--;
            string typed = text.Substring(_startOffset, caret - _startOffset);
            CompletionItem[] matches = Items.Where(item => Matches(item, typed)).ToArray();
            if (CanCommitWithoutPopup && typed.Length > 0 && matches.Length == 1)
            {
                Commit(matches[0]);
                return;
            }
            _editor.Session?.Close();
            _editor.Session = this;
            _popup = new CompletionPopup(this, Items) { Location = _editor.PointToScreen(_editor.CaretBottomLeft) };
            Form owner = _editor.FindForm();
            if (owner != null)
                _popup.Show(owner);
            else
                _popup.Show();
            _editor.Focus();
            Update();
        }

        public void Close()
        {
            if (_popup == null)
                return;
            CompletionPopup popup = _popup;
            _popup = null;
            if (_editor.Session == this)
                _editor.Session = null;
            popup.Close();
        }

        internal bool PopupContainsFocus => _popup != null && _popup.ContainsFocus;

        /// <summary>
        /// Follows the caret: selects the first item that the typed word matches, or closes.
        /// </summary>
        internal void Update()
        {
            if (_popup == null)
                return;
            string text = _editor.Document.CurrentSnapshot.Text;
            int caret = _editor.ActiveView.Selection.CaretOffset;
            if (caret < _startOffset || Enumerable.Range(_startOffset, caret - _startOffset).Any(i => !IsWordCharacter(text[i])))
            {
                Close();
                return;
            }
            string typed = text.Substring(_startOffset, caret - _startOffset);
            _popup.SelectedItem = Items.FirstOrDefault(item => Matches(item, typed));
        }

        /// <summary>
        /// Handles a key pressed in the editor while the list is open; false leaves it to the editor.
        /// </summary>
        internal bool HandleKey(Keys keyCode)
        {
            ListBox list = _popup.List;
            switch (keyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    int step = keyCode == Keys.Up || keyCode == Keys.Down ? 1 : Math.Max(1, list.ClientSize.Height / list.ItemHeight);
                    int index = list.SelectedIndex + (keyCode == Keys.Up || keyCode == Keys.PageUp ? -step : step);
                    list.SelectedIndex = Math.Max(0, Math.Min(list.Items.Count - 1, index));
                    return true;
                case Keys.Enter:
                case Keys.Tab:
                    if (_popup.SelectedItem == null)
                    {
                        Close();
                        return false;
                    }
                    Commit(_popup.SelectedItem);
                    return true;
                case Keys.Escape:
                    Close();
                    return true;
            }
            return false;
        }

        internal void Commit(CompletionItem item)
        {
            Close();
            string preText = item.AutoCompletePreText ?? item.Text ?? string.Empty;
            string postText = item.AutoCompletePostText ?? string.Empty;
            int caret = _editor.ActiveView.Selection.CaretOffset;
            _editor.Document.ReplaceText(TextChangeTypes.Replace, new TextRange(_startOffset, caret), preText + postText);
            _editor.ActiveView.Selection.CaretOffset = _startOffset + preText.Length;
        }

        private bool Matches(CompletionItem item, string typed)
        {
            if (item.Text == null)
                return false;
            StringComparison comparison = (MatchOptions & CompletionMatchOptions.IsCaseInsensitive) != 0 ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return item.Text.StartsWith(typed, comparison)
                || (MatchOptions & CompletionMatchOptions.UseAcronyms) != 0 && new string(item.Text.Where(char.IsUpper).ToArray()).StartsWith(typed, comparison);
        }

        private static bool IsWordCharacter(char ch) => char.IsLetterOrDigit(ch) || ch == '_';
    }
}
