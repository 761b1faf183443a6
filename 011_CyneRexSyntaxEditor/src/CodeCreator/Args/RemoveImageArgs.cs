/*
 * Event data naming an image resource to remove, with a resource path that starts empty and can be
 * set later.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class RemoveImageArgs : EventArgs {
        public string ResourceName { get; set; }
        public string ResourcePath { get; set; }
        
        public RemoveImageArgs(string resourceName) {
            ResourceName = resourceName;
            ResourcePath = string.Empty;
        }
    }
}
