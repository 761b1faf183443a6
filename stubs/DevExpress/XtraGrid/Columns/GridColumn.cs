// Stand-in for DevExpress.XtraGrid.Columns.GridColumn: a column of a GridView showing one field
// (FieldName) of the rows, formatted by DisplayFormat or by its editor (ColumnEdit).
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private bool _visible;
        private int _width = 75;

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public string Caption { get; set; } = string.Empty;

        public RepositoryItem ColumnEdit { get; set; }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public string FieldName { get; set; } = string.Empty;

        public int MaxWidth { get; set; }

        public int MinWidth { get; set; } = 20;

        public string Name { get; set; }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public UnboundColumnType UnboundType { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                View?.LayoutChanged();
            }
        }

        public int VisibleIndex { get; set; } = -1;

        public int Width
        {
            get { return _width; }
            set
            {
                _width = value;
                View?.LayoutChanged();
            }
        }

        internal GridView View { get; set; }

        /// <summary>
        /// Sets the width to that of the widest text of the column, caption included.
        /// </summary>
        public void BestFit()
        {
            if (View != null)
                Width = View.CalcBestWidth(this);
        }
    }
}
