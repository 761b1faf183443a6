namespace Global.Http
{
    /// <summary>
    /// Константы протокола HTTP.
    /// </summary>
    public static class Constants
    {
        public const string NewLine = "\r\n";
    }
}
