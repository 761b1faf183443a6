// Stand-in for DevExpress.Data.Filtering.BinaryOperatorType: the comparisons of the criteria
// language.
namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType
    {
        Equal,
        NotEqual,
        Greater,
        Less,
        LessOrEqual,
        GreaterOrEqual
    }
}
