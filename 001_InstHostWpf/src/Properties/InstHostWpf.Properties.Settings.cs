using System.CodeDom.Compiler;
using System.Configuration;

namespace InstHostWpf.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)(object)SettingsBase.Synchronized(new Settings());

		public static Settings Default => defaultInstance;

		public Settings()
		{
		}
	}
}
