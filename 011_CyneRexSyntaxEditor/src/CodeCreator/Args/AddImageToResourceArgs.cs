/*
 * Event data carrying a resource path, which starts as an empty string rather than null.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class AddImageToResourceArgs : EventArgs {
        public string ResourcePath { get; set; }
        public AddImageToResourceArgs() {
            ResourcePath = string.Empty;
        }
    }
}
