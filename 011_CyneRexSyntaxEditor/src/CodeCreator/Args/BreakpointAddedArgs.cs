/*
 * Event data for a breakpoint, carrying the editor mode, the source file and the line, all set by
 * the only constructor and still settable afterwards.
 */
using System;
using CyneRex.SyntaxEditor.CodeCreator.Types;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class BreakpointAddedArgs : EventArgs {
        public EditorMode Mode { get; set; }
        public string SourceFile { get; set; }
        public int Line { get; set; }
        public BreakpointAddedArgs(EditorMode mode, string sourceFile, int line) {
            Mode = mode;
            SourceFile = sourceFile;
            Line = line;
        }
    }
}
