/*
 * Event data for a closed editor tab, carrying its title, its file name and its integer breakpoint
 * list.
 */
using System;
using System.Collections.Generic;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class TabClosedArgs : EventArgs {
        public string Title { get; set; }
        public string FileName { get; set; }
        public List<int> Breakpoints { get; set; }

        public TabClosedArgs() {
            Title = string.Empty;
            FileName = string.Empty;
            // Unlike the two strings, Breakpoints is left null rather than empty here, so anyone
            // reading it has to allow for null.
            Breakpoints = null;
        }

        public TabClosedArgs(string title, string filename, List<int> breakpoints) {
            Title = title;
            FileName = filename;
            Breakpoints = breakpoints;
        }
    }
}
