/*
 * Event data describing main-menu state: a current path and title plus one flag per command
 * button, covering save, clipboard, find, indent, comment and undo or redo.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class MainMenuStateArgs : EventArgs {
        /// <summary>
        /// No constructor is declared, so every string starts null and every flag false until the
        /// sender sets them.
        /// </summary>
        public string CurrentPath { get; set; }
        public string Title { get; set; }
        public bool SaveButton { get; set; }
        public bool SaveAllButton { get; set; }
        public bool CutButton { get; set; }
        public bool CopyButton { get; set; }
        public bool PasteButton { get; set; }
        public bool DeleteButton { get; set; }
        public bool FindButton { get; set; }
        public bool GoToLineButton { get; set; }
        public bool OutdentButton { get; set; }
        public bool IndentButton { get; set; }
        public bool CommentButton { get; set; }
        public bool UnCommentButton { get; set; }
        public bool RedoButton { get; set; }
        public bool UndoButton { get; set; }

    }
}
