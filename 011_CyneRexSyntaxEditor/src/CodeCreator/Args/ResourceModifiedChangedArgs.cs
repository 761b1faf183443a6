/*
 * Event data carrying a resource's modified flag, where the parameterless constructor reports it
 * as unmodified.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class ResourceModifiedChangedArgs : EventArgs {
        public bool Modified { get; set; }

        public ResourceModifiedChangedArgs() {
            Modified = false;
        }
        public ResourceModifiedChangedArgs(bool modified) {
            Modified = modified;
        }
    }
}
