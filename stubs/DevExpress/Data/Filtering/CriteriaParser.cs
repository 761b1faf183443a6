// Stand-in for the parser of DevExpress's criteria language behind CriteriaOperator.Parse: fields
// in brackets, quoted text and numbers, the comparisons, And, Or and parentheses; a chain of one
// operator becomes one group.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    internal class CriteriaParser
    {
        private static readonly Regex Token = new Regex(@"\s*(\[[^\]]*\]|'(?:[^']|'')*'|<>|!=|<=|>=|==|[=<>()]|-?\d+(?:\.\d+)?|\w+)");
        private static readonly Dictionary<string, BinaryOperatorType> Comparisons = new Dictionary<string, BinaryOperatorType>
        {
            ["="] = BinaryOperatorType.Equal, ["=="] = BinaryOperatorType.Equal, ["<>"] = BinaryOperatorType.NotEqual, ["!="] = BinaryOperatorType.NotEqual,
            [">"] = BinaryOperatorType.Greater, ["<"] = BinaryOperatorType.Less, ["<="] = BinaryOperatorType.LessOrEqual, [">="] = BinaryOperatorType.GreaterOrEqual
        };

        private readonly List<string> _tokens = new List<string>();
        private int _position;

        public CriteriaParser(string text)
        {
            int index = 0;
            while (index < text.Length && text.Substring(index).Trim().Length > 0)
            {
                Match match = Token.Match(text, index);
                if (!match.Success || match.Index != index)
                    throw new FormatException("Cannot read the criteria at " + index + ": " + text);
                _tokens.Add(match.Groups[1].Value);
                index += match.Length;
            }
        }

        public CriteriaOperator Parse()
        {
            CriteriaOperator result = ParseGroup(GroupOperatorType.Or);
            if (_position < _tokens.Count)
                throw new FormatException("Unexpected '" + _tokens[_position] + "' in the criteria.");
            return result;
        }

        private CriteriaOperator ParseGroup(GroupOperatorType type)
        {
            List<CriteriaOperator> operands = new List<CriteriaOperator> { type == GroupOperatorType.Or ? ParseGroup(GroupOperatorType.And) : ParseComparison() };
            while (_position < _tokens.Count && string.Equals(_tokens[_position], type.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                _position++;
                operands.Add(type == GroupOperatorType.Or ? ParseGroup(GroupOperatorType.And) : ParseComparison());
            }
            return operands.Count == 1 ? operands[0] : new GroupOperator(type, operands);
        }

        private CriteriaOperator ParseComparison()
        {
            if (Next() == "(")
            {
                CriteriaOperator inner = ParseGroup(GroupOperatorType.Or);
                if (Next() != ")")
                    throw new FormatException("')' expected in the criteria.");
                return inner;
            }
            _position--;
            CriteriaOperator left = ParseOperand();
            if (_position >= _tokens.Count || !Comparisons.TryGetValue(_tokens[_position], out BinaryOperatorType comparison))
                throw new FormatException("A comparison expected in the criteria.");
            _position++;
            return new BinaryOperator(left, ParseOperand(), comparison);
        }

        private CriteriaOperator ParseOperand()
        {
            string token = Next();
            if (token.StartsWith("["))
                return new OperandProperty(token.Substring(1, token.Length - 2));
            if (token.StartsWith("'"))
                return new OperandValue(token.Substring(1, token.Length - 2).Replace("''", "'"));
            if (decimal.TryParse(token, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number))
                return new OperandValue(token.Contains(".") ? (object)number : int.Parse(token, CultureInfo.InvariantCulture));
            throw new FormatException("Unexpected '" + token + "' in the criteria.");
        }

        private string Next()
        {
            if (_position >= _tokens.Count)
                throw new FormatException("The criteria ends too early.");
            return _tokens[_position++];
        }
    }
}
