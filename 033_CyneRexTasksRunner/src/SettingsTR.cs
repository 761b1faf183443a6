/*
 * Points the settings location manager at this product's settings for the major version of the
 * running executable. If the version string does not parse, nothing is initialized.
 */
using System;
using System.Windows.Forms;
using Global.SettingsManager;
using Global.SettingsManager.Enums;

namespace CyneRex.TasksRunner
{
    public abstract class SettingsTR
    {
        public static void InitSettingsPath()
        {
            var product = Products.ZennoDroid;
            if (Version.TryParse(Application.ProductVersion, out var version))
            {
                var majorVersion = version.Major;

                SettingsLocationManager.Instance.Init(product, majorVersion);
            }
        }
    }
}
