/*
 * Holds one compiler diagnostic (severity, code, text, file, position) as the build loggers fill
 * it, and turns a position into text or back into numbers. CreateFullMessage builds display text
 * from an instance. The static Parse reads a line and column out of such text without touching any
 * instance, and writes -1 for any number it cannot read.
 */
using System.Reflection;
using CyneRex.LogLibrary.Properties;

namespace CyneRex.LogLibrary
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class BuildMessage
    {
        public BuildMessageType Type { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public string File { get; set; }

        public int Line { get; set; }

        public int Column { get; set; }

        public BuildMessage(BuildMessageType type, string code, string message, string file, int line, int column)
        {
            Type = type;
            Code = code;
            Message = message;
            File = file;
            Line = line;
            Column = column;
        }

        public string CreateFullMessage()
        {
            // A blank or null Message leaves out the text part, so only Line and Column go into
            // the resource format.
            return string.IsNullOrWhiteSpace(Message)
                       ? string.Format(CyneRex_LogLibraryStringResources.строка_0_колонка_1, Line, Column)
                       : string.Format(CyneRex_LogLibraryStringResources._0_строка_1_колонка_2, Message, Line, Column);
        }

        /// <summary>
        /// Выытаскиваем из сообщения о ошибке - строку/колонку ошибки
        /// Path -> Path[ стока: X, колонка: X] Message
        /// </summary>
        /// <param name="message"></param>
        /// <param name="line"></param>
        /// <param name="column"></param>
        public static void Parse(string message, out int line, out int column)
        {
            // Splitting on the brackets picks out the part that holds the position. A bare
            // position gives one piece. "Path[...]" gives two, and the second is used. Any other
            // count, such as text after the closing bracket, leaves fin empty, so both outputs
            // become -1. A null message throws here.
            var str = message.Split(new[] {"[", "]"}, System.StringSplitOptions.RemoveEmptyEntries);
            var fin = string.Empty;
            if (str.Length == 1) fin = str[0]; // либо тут
            if (str.Length == 2) fin = str[1]; // либо тут (но не в сборке)
            // The position text must break into exactly two pieces on the resource labels and ';'.
            // Example: "Path[12;5]" gives fin "12;5", then "12" and "5", so line is 12 and column
            // is 5.
            str = fin.Split(new[] {CyneRex_LogLibraryStringResources.строка_, CyneRex_LogLibraryStringResources._колонка_, ";"}, System.StringSplitOptions.RemoveEmptyEntries);
            if (str.Length == 2)
            {
                // Each number is converted on its own, so an unreadable line still lets a readable
                // column through, and the other way round.
                try
                {
                    line = System.Convert.ToInt32(str[0].Trim());
                }
                catch (System.Exception)
                {
                    line = -1;
                }
                try
                {
                    column = System.Convert.ToInt32(str[1].Trim());
                }
                catch (System.Exception)
                {
                    column = -1;
                }
            }
            else
            {
                line = -1;
                column = -1;
            }
        }
    }
}
