using System.Reflection;

namespace Global.Config
{
    public static class BuildInfo
    {
        /// <summary>
        /// Информационная версия сборки Global, с которой собран продукт.
        /// </summary>
        public static string BuildId
        {
            get
            {
                var attribute = typeof(BuildInfo).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
                return attribute == null ? typeof(BuildInfo).Assembly.GetName().Version.ToString() : attribute.InformationalVersion;
            }
        }

        /// <summary>
        /// Локаль, для которой собран продукт.
        /// </summary>
        public static string ProductLocale
        {
            get { return "ru"; }
        }
    }
}
