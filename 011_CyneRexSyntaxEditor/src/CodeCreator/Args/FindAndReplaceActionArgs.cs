/*
 * Event data for one find or replace request, pairing the editor's search options with the scope
 * to search and the operation to run.
 */
using ActiproSoftware.Text.Searching;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using System;
using CyneRex.SyntaxEditor.CodeCreator.Types;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class FindAndReplaceActionArgs : EventArgs {
        public EditorSearchOptions Options { get; set; }
        public SearchItem SearchItem { get; set; }
        public SearchOperationType Operation { get; set; }
        /// <summary>
        /// Options stays null here, so a handler reading it has to allow for null, while scope and
        /// operation default to AllProject and FindNext.
        /// </summary>
        public FindAndReplaceActionArgs() {
            Options = null;
            SearchItem = SearchItem.AllProject;
            Operation = SearchOperationType.FindNext;
        }
        public FindAndReplaceActionArgs(EditorSearchOptions options, SearchItem searchItem, SearchOperationType operation) {
            Options = options;
            SearchItem = searchItem;
            Operation = operation;
        }
    }
}
