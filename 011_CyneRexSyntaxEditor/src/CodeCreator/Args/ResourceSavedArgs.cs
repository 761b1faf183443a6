/*
 * Event data carrying the path a resource was saved to, which is an empty string when none is
 * given.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class ResourceSavedArgs : EventArgs {
        public string Path { get; set; }

        public ResourceSavedArgs() {
            Path = string.Empty;
        }
        public ResourceSavedArgs(string path) {
            Path = path;
        }
    }
}
