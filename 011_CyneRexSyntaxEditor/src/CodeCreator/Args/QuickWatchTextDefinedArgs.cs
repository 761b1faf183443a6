/*
 * Event data carrying the text set for the quick watch, given at construction.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class QuickWatchTextDefinedArgs : EventArgs {
        public string Text { get; set; }
        public QuickWatchTextDefinedArgs(string text) {
            Text = text;
        }
    }
}
