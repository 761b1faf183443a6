/*
 * Event data for a saved tab, carrying the file name and its breakpoint list, which is kept by
 * reference rather than copied.
 */
using System;
using System.Collections.Generic;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class TabSavedArgs : EventArgs {
        public string FileName { get; set; }
        public List<int> Breakpoints { get; set; }

        public TabSavedArgs(string filename, List<int> breakpoints) {
            FileName = filename;
            Breakpoints = breakpoints;
        }
    }
}
