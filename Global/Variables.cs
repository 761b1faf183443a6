namespace Global
{
    public static class Variables
    {
        /// <summary>
        /// Interface language code, e.g. "EN" or "RU".
        /// </summary>
        public static string Locale { get; set; }
    }
}
