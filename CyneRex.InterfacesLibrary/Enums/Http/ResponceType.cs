namespace CyneRex.InterfacesLibrary.Enums.Http
{
    /// <summary>
    /// Что вернуть из ответа на HTTP-запрос.
    /// </summary>
    public enum ResponceType
    {
        HeadersAndBody,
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
        UnicodeString,
        /// <summary>
        /// Тело ответа, без текста ошибки.
        /// </summary>
        RespObserve,
        /// <summary>
        /// Текст ошибки и тело ответа.
        /// </summary>
        RespFailObserve
    }
}
