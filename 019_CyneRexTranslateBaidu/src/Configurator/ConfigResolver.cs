using System.Configuration;
using System.IO;
using System.Reflection;

namespace CyneRex.Configurator
{
    /// <summary>
    /// Открывает файл настроек сборки (&lt;сборка&gt;.config рядом с ней), создавая его из настроек по умолчанию.
    /// </summary>
    public class ConfigResolver
    {
        public static ConfigResolver Instance { get; } = new ConfigResolver();

        private ConfigResolver()
        {
        }

        public Configuration Resolve(Assembly assembly, string defaultConfig)
        {
            var path = assembly.Location + ".config";
            if (!File.Exists(path))
            {
                File.WriteAllText(path, defaultConfig);
            }
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path },
                                                                   ConfigurationUserLevel.None);
        }
    }
}
