using System;
using System.IO;
using Global.SettingsManager.Enums;

namespace Global.SettingsManager
{
    /// <summary>
    /// Папки продукта.
    /// </summary>
    public static class SettingsLocation
    {
        /// <summary>
        /// Папка настроек программы продукта: &lt;ApplicationData&gt;/CyneRex/&lt;продукт&gt;/&lt;major&gt;/&lt;программа&gt;.
        /// </summary>
        public static string GetSettingsLocation(Products product, int majorVersion, Components component)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CyneRex", product.ToString(), majorVersion.ToString(), component.ToString());
        }
    }
}
