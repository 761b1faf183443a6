// Stand-in for DevExpress.Data.Filtering.CriteriaOperator: a filter condition, parsed from and
// written back to the criteria language ("[Field] = 'value' Or ..."), evaluated against a row.
using System;

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        /// <summary>
        /// The condition of the text; null for empty text. Throws on text it cannot read.
        /// </summary>
        public static CriteriaOperator Parse(string criteria)
        {
            return string.IsNullOrWhiteSpace(criteria) ? null : new CriteriaParser(criteria).Parse();
        }

        public string LegacyToString()
        {
            return ToString();
        }

        /// <summary>
        /// The value of the condition for a row whose fields getValue reads.
        /// </summary>
        internal abstract object Evaluate(Func<string, object> getValue);
    }
}
