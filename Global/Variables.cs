using System;
using System.Reflection;

namespace Global
{
    /// <summary>
    /// Общие сведения о запущенной программе.
    /// </summary>
    public static class Variables
    {
        /// <summary>
        /// Папка запущенной программы, без завершающего разделителя.
        /// </summary>
        public static string StartupPath { get; } = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// Продукт, от имени которого работает процесс (имя запущенной сборки): ключ продукта в
        /// настройках и часть адресов его сервисов.
        /// </summary>
        public static string GetProductState()
        {
            return (Assembly.GetEntryAssembly() ?? typeof(Variables).Assembly).GetName().Name;
        }
    }
}
