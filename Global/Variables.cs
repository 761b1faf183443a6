using System;
using System.IO;
using System.Reflection;
using Global.SpecialClass;

namespace Global
{
    public static class Variables
    {
        public static bool IsZennoDroid;

        /// <summary>
        /// Процесс - редактор проектов (ProjectMaker).
        /// </summary>
        public static bool IsProjectMaker;

        /// <summary>
        /// Программа закрывается: фоновые обновления интерфейса больше не нужны.
        /// </summary>
        public static bool IsClosePending;

        /// <summary>
        /// Расширение файла проекта, без точки.
        /// </summary>
        public static string FileExtension = "zdproj";

        /// <summary>
        /// Расширение файла проекта прежнего формата, без точки.
        /// </summary>
        public static string OldFileExtension = "zdxml";

        /// <summary>
        /// Расширение файла плагина, без точки.
        /// </summary>
        public static string PluginFileExtension = "zdplugin";

        /// <summary>
        /// Interface language code, e.g. "EN" or "RU".
        /// </summary>
        public static string Locale { get; set; }

        /// <summary>
        /// Папка программы, без завершающего разделителя.
        /// </summary>
        public static string StartupPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
        }

        /// <summary>
        /// Продукт, от имени которого работает процесс (имя запущенной сборки): ключ продукта в
        /// настройках и часть адресов его сервисов.
        /// </summary>
        public static string GetProductState()
        {
            return (Assembly.GetEntryAssembly() ?? typeof(Variables).Assembly).GetName().Name;
        }

        /// <summary>
        /// Общий генератор случайных чисел (затравки для локальных Random).
        /// </summary>
        public static readonly MyRandom MainRandom = new MyRandom();

        /// <summary>
        /// Полный путь к файлу: относительный путь берётся от папки программы.
        /// </summary>
        public static string FileLocation(string path)
        {
            return Path.IsPathRooted(path) ? path : Path.Combine(StartupPath, path);
        }
    }
}
