/*
 * Event data with no fields, so raising the event is the whole message.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class ImportProjectArgs : EventArgs {
        public ImportProjectArgs() { }
    }
}
