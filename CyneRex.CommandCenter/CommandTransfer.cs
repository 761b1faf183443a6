using System.Xml.Linq;

namespace CyneRex.CommandCenter
{
    public static class CommandTransfer
    {
        /// <summary>
        /// Текст команды: элемент Message с адресом инстанса и именем команды и по элементу Param
        /// на каждую пару ключ/значение; пара с пустым ключом не передаётся.
        /// </summary>
        public static string CreateMessage(string address, string command, params string[] keyValues)
        {
            XElement message = new XElement("Message", new XAttribute("Address", address ?? string.Empty), new XAttribute("Command", command));
            for (int i = 0; i + 1 < keyValues.Length; i += 2)
            {
                if (!string.IsNullOrEmpty(keyValues[i]))
                {
                    message.Add(new XElement("Param", new XAttribute("Key", keyValues[i]), new XAttribute("Value", keyValues[i + 1] ?? string.Empty)));
                }
            }

            return message.ToString(SaveOptions.DisableFormatting);
        }
    }
}
