namespace Global.Config
{
    public static class BuildInfo
    {
        /// <summary>
        /// Локаль, для которой собран продукт.
        /// </summary>
        public static string ProductLocale
        {
            get { return "ru"; }
        }
    }
}
