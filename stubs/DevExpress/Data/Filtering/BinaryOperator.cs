// Stand-in for DevExpress.Data.Filtering.BinaryOperator: the comparison of two operands, e.g.
// "[ClnType] = '0'". Values are compared as numbers when both are numbers, else as text (an
// enum value as its name).
using System;
using System.Globalization;

namespace DevExpress.Data.Filtering
{
    public class BinaryOperator : CriteriaOperator
    {
        private static readonly string[] Signs = { "=", "<>", ">", "<", "<=", ">=" };

        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = type;
        }

        public CriteriaOperator LeftOperand { get; }

        public CriteriaOperator RightOperand { get; }

        public BinaryOperatorType OperatorType { get; }

        public override string ToString()
        {
            return LeftOperand + " " + Signs[(int)OperatorType] + " " + RightOperand;
        }

        internal override object Evaluate(Func<string, object> getValue)
        {
            object left = LeftOperand.Evaluate(getValue);
            object right = RightOperand.Evaluate(getValue);
            int compare = left is IConvertible && right is IConvertible && !(left is string || left is Enum) && !(right is string || right is Enum)
                ? Convert.ToDecimal(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(right, CultureInfo.InvariantCulture))
                : string.CompareOrdinal(Convert.ToString(left, CultureInfo.InvariantCulture), Convert.ToString(right, CultureInfo.InvariantCulture));
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return compare == 0;
                case BinaryOperatorType.NotEqual: return compare != 0;
                case BinaryOperatorType.Greater: return compare > 0;
                case BinaryOperatorType.Less: return compare < 0;
                case BinaryOperatorType.LessOrEqual: return compare <= 0;
                default: return compare >= 0;
            }
        }
    }
}
