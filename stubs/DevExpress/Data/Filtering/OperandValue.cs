// Stand-in for DevExpress.Data.Filtering.OperandValue: a constant, text written in single quotes.
using System;
using System.Globalization;

namespace DevExpress.Data.Filtering
{
    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object value)
        {
            Value = value;
        }

        public object Value { get; }

        public override string ToString()
        {
            return Value is string text ? "'" + text.Replace("'", "''") + "'" : Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        internal override object Evaluate(Func<string, object> getValue)
        {
            return Value;
        }
    }
}
