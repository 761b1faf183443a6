using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Global
{
    public static class UIVariables
    {
        /// <summary>
        /// Managed id of the UI thread; the program sets it when its UI starts.
        /// </summary>
        public static int UiThreadId { get; set; }

        /// <summary>
        /// Главное окно программы; программа задаёт его при запуске.
        /// </summary>
        public static Form MainForm { get; set; }

        /// <summary>
        /// Сборки, которых нет рядом с вызывающей, ищутся среди загруженных и в папке программы.
        /// </summary>
        public static void SubscribeAssemblyResolve()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                var name = new AssemblyName(args.Name).Name;
                var path = Path.Combine(Variables.StartupPath, name + ".dll");
                return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name)
                    ?? (File.Exists(path) ? Assembly.LoadFrom(path) : null);
            };
        }
    }
}
