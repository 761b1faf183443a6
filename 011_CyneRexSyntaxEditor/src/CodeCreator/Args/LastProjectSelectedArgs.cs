/*
 * Event data carrying one path, given at construction and still settable afterwards.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class LastProjectSelectedArgs : EventArgs {
        public string Path { get; set; }

        public LastProjectSelectedArgs(string path) {
            Path = path;
        }
    }
}
