/*
 * Event data carrying a text modified flag, exposed as a public field rather than as a property.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class TextModifiedChangedArgs : EventArgs {
        public bool Modified;
        public TextModifiedChangedArgs(bool modified) {
            Modified = modified;
        }
    }
}
