using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using CyneRex.LogLibrary;
using CyneRex.Macros.Properties;

namespace CyneRex.Macros
{
    /// <summary>
    /// Модуль для обработки спинтакса
    /// </summary>
    public class Spintaxer
    {
        public Spintaxer() {}

        /// <summary>
        /// Регулярное выражение для отрезания частей спинтакса
        /// </summary>
        readonly Regex _macrossRegex = new Regex("{[\\w\\W]*?}", RegexOptions.None);

        /// <summary>
        /// Separator marker in the extended stack; compared by reference so text "|" is not taken for it
        /// </summary>
        static readonly string PipeMarker = new string('|', 1);


        /// <summary>
        /// The seed comes from the shared main random, so instances made in a row do not repeat the
        /// same sequence.
        /// </summary>
        readonly Random _rnd = new Random(Global.Variables.MainRandom.GetNext());

        /// <summary>
        /// Возникла ли ошибка в ходе обработки спинтакса
        /// </summary>
        public bool ErrorDetected { get; private set; }

        #region string Строки для записи ошибок
        private static readonly string STR_ОШИБКА_ОТРЕЗАНИЯ_ОТКРЫВАЮЩЕЙСЯ_СКОБКИ = CyneRex_MacrosStringResources.ошибка_отрезания_открывающейся_ск;
        private static readonly string STR_ОШИБКА_ОТРЕЗАНИЯ_ЗАКРЫВАЮЩЕЙСЯ_СКОБКИ = CyneRex_MacrosStringResources.ошибка_отрезания_закрывающейся_ск;
        #endregion

        #region Анализ спинтакса
        /// <summary>
        /// Выполнить обработку спинтакса в строку 
        /// </summary>
        /// <param name="value">Строка со спинтаксом</param>
        /// <param name="extendedSyntax">Использовать расширенный синтаксис</param>
        /// <returns>Результат</returns>
        public string SpinString(string value, bool extendedSyntax = false)
        {
            // Only the simple mode reads this flag, and nothing shown here ever sets it to true.
            ErrorDetected = false;
            return extendedSyntax ? ExecComplexSpintaxExtendedInternal(value) : ExecComplexSpintaxInternal(value);
        }

        /// <summary>
        /// Выполнить обработку спинтакса в строку 
        /// </summary>
        /// <param name="value">Строка со спинтаксом</param>
        /// <returns>Результат</returns>
        string ExecComplexSpintaxInternal(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            string prevResult;
            string result = value;
            // Repeats until the text stops changing, since one pass can leave outer braces in
            // place while it resolves inner ones.
            do
            {
                prevResult = result;
                result = _macrossRegex.Replace(prevResult, MyMatchReplaceForMacross);
            } while (result != prevResult && !ErrorDetected);
            return result;
        }

        /// <summary>
        /// Выполняет строку регулярного выражения из макроса
        /// </summary>
        /// <param name="match">Строка регулярного выражения</param>
        /// <returns>Результат</returns>
        string MyMatchReplaceForMacross(Match match)
        {
            string result;
            try
            {
                // Drops only the opening brace; the closing brace stays on until the text has no
                // more inner groups.
                result = match.Value.Substring(1, match.Value.Length - 1); // отрезаем фигурную скобку
            }
            catch (Exception)
            {
                InternalError.PutError(
                    InternalErrorStruct.ErrorType.Warning,
                    CyneRex_MacrosStringResources.некорректный_spintax_текст,
                    STR_ОШИБКА_ОТРЕЗАНИЯ_ОТКРЫВАЮЩЕЙСЯ_СКОБКИ);
                return string.Empty;
            }

            // Expands any nested group first; "{a{b|c}}" matches "{a{b|c}", and the inner "{b|c}"
            // is resolved on this call.
            string innerResult = ExecComplexSpintaxInternal(result);
            if (innerResult == result)
            {
                try
                {
                    result = result.Substring(0, result.Length - 1); // отрезаем вторую фигурную скобку
                }
                catch (Exception)
                {
                    InternalError.PutError(
                        InternalErrorStruct.ErrorType.Warning,
                        CyneRex_MacrosStringResources.некорректный_spintax_текст,
                        STR_ОШИБКА_ОТРЕЗАНИЯ_ЗАКРЫВАЮЩЕЙСЯ_СКОБКИ);
                    return string.Empty;
                }
                return ExecSimpleSpintax(result);
            }
            // The opening brace is put back so the outer group is matched again on the next pass
            // of the loop.
            return @"{" + innerResult;
        }

        /// <summary>
        /// Выполняет простой синтаксис из выражения
        /// </summary>
        /// <param name="value">Строка, разделенная символом |</param>
        /// <returns>Выбранное значение</returns>
        string ExecSimpleSpintax(string value)
        {
            // No escaping here: each | splits. "a||b" gives three options, one of them empty.
            string[] value2 = value.Split('|');
            int rndIndex = _rnd.Next(value2.Length);
            return value2[rndIndex];
        }
        #endregion

        #region Анализ расширенного спинтакса
        /// <summary>
        /// Выполнить расширенную обработку спинтакса в строку
        /// </summary>
        /// <param name="value">Строка со спинтаксом</param>
        /// <returns>Результат</returns>
        string ExecComplexSpintaxExtendedInternal(string value)
        {
            // Single pass with two stacks: stack holds text pieces and markers, stack2 holds only
            // the open group kinds.
            var stack = new Stack<string>();
            var stack2 = new Stack<char>();
            int i = 0;
            var baseStr = new StringBuilder();
            bool isSlashed = false;

            for (; i < value.Length; i++)
            {
                // A backslash makes the next {, [, +, }, ] or | count as plain text; the backslash
                // itself is dropped.
                if (!isSlashed &&
                    (
                        value[i] == '{' || // открытие или добавление спинтакса
                        value[i] == '[')) // открытие или добавление экспериментального спинтакса
                {
                    // Text before the group is pushed as its own piece; an empty one is skipped so
                    // markers do not gain empty entries.
                    AddToStackAndClearInternal(baseStr, stack, true);
                    stack.Push(value[i].ToString());
                    stack2.Push(value[i]);
                }
                else if (value[i] == '+' && TestCurrentState(stack2, '[') && !isSlashed)
                {
                    // добавление +
                    stack.Push(value[i].ToString());
                    // The first + inside [ opens a delimiter section; the next + closes it, and
                    // the text between them joins the items.
                    stack2.Push(value[i]);
                }
                else if (value[i] == '+' && TestCurrentState(stack2, '+') && !isSlashed)
                {
                    // закрытие +
                    AddToStackAndClearInternal(baseStr, stack);
                    stack2.Pop();
                }
                else if (value[i] == '}' && TestCurrentState(stack2, '{') && !isSlashed)
                {
                    // закрытие простого выражения
                    AddToStackAndClearInternal(baseStr, stack);
                    // Pops pieces back to the "{" marker; they come out in reverse, and the
                    // Reverse below puts them back in order before choosing.
                    var result = PopStack(stack, "{");
                    stack2.Pop();
                    result.Reverse();
                    // The text from the resolved group goes into the current text run, so it
                    // merges with the text around it.
                    var options = SplitByPipeMarkers(result);
                    baseStr.Append(options[_rnd.Next(options.Count)]);
                }
                else if (value[i] == ']' && TestCurrentState(stack2, '[') && !isSlashed)
                {
                    // закрытие экспериментального выражения
                    AddToStackAndClearInternal(baseStr, stack);
                    var result = PopStack(stack, "[");
                    stack2.Pop();
                    result.Reverse();
                    baseStr.Append(ExecExSpintax(result));
                }
                else if (value[i] == '|')
                {
                    // разделитель
                    if (
                        (
                            TestCurrentState(stack2, '{') || // проверка типа раздилителя
                            TestCurrentState(stack2, '[')) && // проверка типа раздилителя
                        !isSlashed)
                    {
                        // Text before the | is pushed even when empty, so "{|a}" keeps its empty
                        // first option.
                        AddToStackAndClearInternal(baseStr, stack);
                        stack.Push(PipeMarker);
                    }
                    else
                    {
                        // A | outside any group, or escaped, stays as plain text.
                        baseStr.Append(value[i]);
                        isSlashed = false;
                    }
                }
                else if (value[i] == '\\' && !isSlashed)
                {
                    // обработка экранирующих символов
                    isSlashed = true;
                }
                else
                {
                    // остальное отправляем в общую строку
                    baseStr.Append(value[i]);
                    isSlashed = false;
                }
            }
            if (stack2.Any())
            {
                // Unclosed { or [ throws instead of setting ErrorDetected; a stray } or ] is kept
                // as plain text.
                throw new Exception(string.Format(CyneRex_MacrosStringResources.ошибка_разбора_spintax_выражения_, stack2.Pop()));
            }
            if (baseStr.Length > 0)
            {
                stack.Push(baseStr.ToString());
            }
            // A Stack's array runs newest first, so it is reversed to restore the text order.
            return string.Join(string.Empty, stack.ToArray().Reverse());
        }

        /// <summary>
        /// Выполняет экспериментальный синтаксис
        /// </summary> 
        /// <param name="param">Значения, разделенные символом разделения + псевдоразделитель</param> 
        /// <returns>Выбранное значение</returns>
        string ExecExSpintax(System.Collections.Generic.List<string> param)
        {
            string delimiter = string.Empty;
            // The + marker and the delimiter text after it come first in the list when a +..+
            // section led the group.
            if (param[0] == "+") // псевдоразделитель
            {
                delimiter = param[1];
                param.RemoveRange(0, 2);
            }
            // The pieces are split at their | markers, so each item is the text between
            // separators.
            param = SplitByPipeMarkers(param);
            var result = new System.Collections.Generic.List<string>();
            while (param.Any())
            {
                // Draw without replacement: every item appears exactly once, in random order.
                var randomIndex = _rnd.Next(param.Count);
                result.Add(param[randomIndex]);
                param.RemoveAt(randomIndex);
            }
            return string.Join(delimiter, result);
        }

        private List<string> SplitByPipeMarkers(List<string> pieces)
        {
            var items = new List<string> { string.Empty };
            foreach (var piece in pieces)
            {
                if (ReferenceEquals(piece, PipeMarker))
                    items.Add(string.Empty);
                else
                    items[items.Count - 1] += piece;
            }
            return items;
        }

        bool TestCurrentState(System.Collections.Generic.Stack<char> stack, char state)
        {
            if (!stack.Any())
                return false;
            return stack.Peek() == state;
        }

        /// <summary>
        /// Добавляет в стек накопленное соответственно проверке и сбрасывает накопители
        /// </summary> 
        /// <param name="sb">Накопленное в строке</param> 
        /// <param name="stack">Стек</param>
        /// <param name="ignoreEmpty">Игнорировать пустые?</param> 
        void AddToStackAndClearInternal(StringBuilder sb, System.Collections.Generic.Stack<string> stack, bool ignoreEmpty = false)
        {
            if (sb.Length > 0)
            {
                stack.Push(sb.ToString());
            }
            else if (!ignoreEmpty)
            {
                stack.Push(string.Empty);
            }
            sb.Clear();
        }

        /// <summary>
        /// Выгружает стек до выбранного значения
        /// </summary> 
        /// <param name="stack">Стек</param> 
        /// <param name="stopState">Выбранное значение</param> 
        /// <returns>Список с отобранными значениями</returns>
        System.Collections.Generic.List<string> PopStack(System.Collections.Generic.Stack<string> stack, string stopState)
        {
            var result = new System.Collections.Generic.List<string>();
            // Assumes the marker is present and at least one piece sits above it; the closing
            // branches always push one first.
            string currItem = stack.Pop();
            do
            {
                result.Add(currItem);
                currItem = stack.Pop();
            } while (currItem != stopState);
            return result;
        }
        #endregion
    }
}
