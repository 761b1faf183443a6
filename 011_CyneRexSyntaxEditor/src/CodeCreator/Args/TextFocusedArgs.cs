/*
 * Event data pairing a word with a System.Drawing point position, both given at construction.
 */
using System;
using System.Drawing;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class TextFocusedArgs : EventArgs {
        public string Word { get; set; }
        public Point Position { get; set; }

        public TextFocusedArgs(string word, Point position) {
            Word = word;
            Position = position;
        }
    }
}
