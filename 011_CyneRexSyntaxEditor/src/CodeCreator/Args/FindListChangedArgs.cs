/*
 * Event data holding a find list as plain strings, either empty or copied out of a DevExpress
 * combo box item collection.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class FindListChangedArgs : EventArgs {
        public List<string> FindList { get; set; }

        public FindListChangedArgs() {
            FindList = new List<string>();
        }
        public FindListChangedArgs(ComboBoxItemCollection items) {
            FindList = new List<string>();
            // Each item is stored as its ToString result in a new list, so later changes to the
            // combo box items do not show up here.
            foreach( var i in items) {
                FindList.Add(i.ToString());
            }
        }
    }
}
