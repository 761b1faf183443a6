using System.Linq;

namespace Global
{
    /// <summary>
    /// Ключи командной строки вида --name=value (или -name, /name).
    /// </summary>
    public static class CmdParser
    {
        public static bool HasSwitch(string[] args, string name)
        {
            return FindSwitch(args, name) != null;
        }

        /// <summary>
        /// Значение после "=", без кавычек; defaultValue, если ключа или значения нет.
        /// </summary>
        public static string GetSwitchValue(string[] args, string name, string defaultValue)
        {
            var arg = FindSwitch(args, name);
            var index = arg?.IndexOf('=') ?? -1;
            return index < 0 ? defaultValue : arg.Substring(index + 1).Trim('"');
        }

        private static string FindSwitch(string[] args, string name)
        {
            name = name.TrimStart('-', '/');
            return args.FirstOrDefault(arg =>
            {
                var text = arg.TrimStart('-', '/');
                return text == name || text.StartsWith(name + "=");
            });
        }
    }
}
