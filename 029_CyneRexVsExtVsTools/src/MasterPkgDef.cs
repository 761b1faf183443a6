namespace CyneRex.VsExt.VsTools
{
	/// <summary>
	/// Класс, хранящий информацию из PkgDef.
	/// </summary>
	public class MasterPkgDef
	{
		/// <summary>
		/// Папка с внутренними расширениями.
		/// </summary>
		public string ApplicationExtensionsFolder { get; set; }

		/// <summary>
		/// Пользовательская рабочая папка с расширениями.
		/// </summary>
		public string UserExtensionsRootFolder { get; set; }

		/// <inheritdoc />
		public override string ToString()
		{
			// Null folders print as empty text, e.g. "ApplicationExtensionsFolder=
			// UserExtensionsRootFolder=X".
			return "ApplicationExtensionsFolder=" + ApplicationExtensionsFolder + " UserExtensionsRootFolder=" + UserExtensionsRootFolder;
		}
	}
}
