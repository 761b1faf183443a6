/*
 * Event data carrying the path of the project to open.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class OpenProjectArgs : EventArgs {
        public string Path { get; set; }
        public OpenProjectArgs(string path) {
            Path = path;
        }
    }
}
