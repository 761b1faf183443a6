namespace Global
{
    /// <summary>
    /// Общие значения программ продукта.
    /// </summary>
    public static class Variables
    {
        public static bool IsZennoDroid;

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
    }
}
