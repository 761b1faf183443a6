/*
 * Delegate that takes member-list arguments and returns a list of macro member info entries.
 */
using ActiproSoftware.Text.Implementation;
using System.Collections.Generic;

namespace CyneRex.SyntaxEditor.Macros {
    public delegate List<MacrosMemberInfo> GetMemberList(GetMemberListArgs e);
}
