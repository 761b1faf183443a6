/*
 * Event data carrying the path of a source file to open in an editor.
 */
using DevExpress.XtraEditors;
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class OpenSourceFileInEditorArgs : EventArgs {
        public string Path { get; set; }

        public OpenSourceFileInEditorArgs(string path) {
            Path = path;
        }
    }
}
