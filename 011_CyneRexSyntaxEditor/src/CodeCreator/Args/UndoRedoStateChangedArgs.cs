/*
 * Event data carrying two flags that report the undo and redo state together.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class UndoRedoStateChangedArgs : EventArgs {
        public bool Undo { get; set; }
        public bool Redo { get; set; }

        public UndoRedoStateChangedArgs(bool undo, bool redo) {
            Undo = undo;
            Redo = redo;
        }
    }
}
