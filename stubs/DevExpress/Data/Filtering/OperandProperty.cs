// Stand-in for DevExpress.Data.Filtering.OperandProperty: a field of the row, "[Name]".
using System;

namespace DevExpress.Data.Filtering
{
    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }

        public override string ToString()
        {
            return "[" + PropertyName + "]";
        }

        internal override object Evaluate(Func<string, object> getValue)
        {
            return getValue(PropertyName);
        }
    }
}
