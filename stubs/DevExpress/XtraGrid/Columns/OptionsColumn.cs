// Stand-in for DevExpress.XtraGrid.Columns.OptionsColumn: what a user may do with a column; the
// stand-in grid neither edits nor sorts, so these are kept only.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;

        public bool ReadOnly { get; set; }
    }
}
