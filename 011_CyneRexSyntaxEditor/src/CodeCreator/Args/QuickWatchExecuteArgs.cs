/*
 * Event data carrying the text handed to the quick watch when it is executed.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class QuickWatchExecuteArgs :EventArgs {
        public string TextForWatch { get; set; }

        public QuickWatchExecuteArgs(string textForWatch) {
            TextForWatch = textForWatch;
        }
    }
}
