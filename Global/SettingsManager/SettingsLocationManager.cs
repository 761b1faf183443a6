using System;
using System.IO;
using Global.SettingsManager.Enums;

namespace Global.SettingsManager
{
    /// <summary>
    /// Папка настроек продукта.
    /// </summary>
    public class SettingsLocationManager
    {
        private static readonly SettingsLocationManager _instance = new SettingsLocationManager();

        public static SettingsLocationManager Instance
        {
            get { return _instance; }
        }

        private SettingsLocationManager()
        {
            BaseLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CyneRex");
        }

        /// <summary>
        /// Папка, в которой лежат файлы настроек.
        /// </summary>
        public string BaseLocation { get; private set; }

        public void Init(string baseLocation)
        {
            BaseLocation = baseLocation;
        }

        /// <summary>
        /// Папка настроек версии продукта: &lt;ApplicationData&gt;/CyneRex/&lt;продукт&gt;/&lt;major&gt;.
        /// </summary>
        public void Init(Products product, int majorVersion)
        {
            Init(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CyneRex", product.ToString(), majorVersion.ToString()));
        }

        /// <summary>
        /// Папка settingsType внутри папки настроек.
        /// </summary>
        public string GetLocation(SettingsType settingsType)
        {
            return Path.Combine(BaseLocation, settingsType.ToString());
        }
    }
}
