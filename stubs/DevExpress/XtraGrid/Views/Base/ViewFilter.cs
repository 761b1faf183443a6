// Stand-in for DevExpress.XtraGrid.Views.Base.ViewFilter: the filter of a view, as criteria.
using DevExpress.Data.Filtering;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ViewFilter
    {
        public CriteriaOperator Criteria { get; internal set; }
    }
}
