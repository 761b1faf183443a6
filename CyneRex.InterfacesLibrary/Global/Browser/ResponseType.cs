namespace Global.Browser
{
    /// <summary>
    /// В каком виде исполнитель возвращает ответ.
    /// </summary>
    public enum ResponseType
    {
        /// <summary>
        /// Тело сохраняется в файл, возвращается путь к нему.
        /// </summary>
        PathToFile,
        /// <summary>
        /// Тело сохраняется во временный файл, возвращаются заголовки и путь.
        /// </summary>
        File,
        /// <summary>
        /// Заголовки и тело; байты - тело.
        /// </summary>
        ByteArray,
        /// <summary>
        /// Заголовки и тело; байты - заголовки и тело.
        /// </summary>
        UnicodeString
    }
}
