/*
 * Event data for creating a project, carrying an XtraForm reference, the Language chosen as
 * project type, and a name and location.
 */
using System;
using DevExpress.XtraEditors;
using CyneRex.SyntaxEditor.Types;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class NewProjectArgs : EventArgs {
        public XtraForm Form { get; set; }
        public Language ProjectType { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// All four values arrive only through this constructor and are not checked, so nulls pass
        /// through unchanged.
        /// </summary>
        public NewProjectArgs(XtraForm form, Language projectType, string name, string location) {
            Form = form;
            ProjectType = projectType;
            Name = name;
            Location = location;
        }
    }
}
