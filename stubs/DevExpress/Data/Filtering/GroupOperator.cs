// Stand-in for DevExpress.Data.Filtering.GroupOperator: conditions joined by And or Or.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            Operands = operands.ToList();
        }

        public GroupOperatorType OperatorType { get; }

        public List<CriteriaOperator> Operands { get; }

        public override string ToString()
        {
            return string.Join(" " + OperatorType + " ", Operands.Select(operand => operand is GroupOperator ? "(" + operand + ")" : operand.ToString()));
        }

        internal override object Evaluate(Func<string, object> getValue)
        {
            return OperatorType == GroupOperatorType.Or ? Operands.Any(operand => true.Equals(operand.Evaluate(getValue))) : Operands.All(operand => true.Equals(operand.Evaluate(getValue)));
        }
    }
}
