using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace InstallerNew.Resources
{
	/// <summary>
	/// Strings of the installer pages, from Resources.resx.
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("InstallerNew.Resources.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static string QuestionExitConfirm => ResourceManager.GetString("QuestionExitConfirm", resourceCulture);

		internal static string QuestionUninstallConfirm => ResourceManager.GetString("QuestionUninstallConfirm", resourceCulture);

		internal static string Yes => ResourceManager.GetString("Yes", resourceCulture);

		internal static string No => ResourceManager.GetString("No", resourceCulture);

		internal static string ExitConfirm => ResourceManager.GetString("ExitConfirm", resourceCulture);

		internal static string ExternalAssembliesTitle => ResourceManager.GetString("ExternalAssembliesTitle", resourceCulture);

		internal static string ExternalAssembliesMessage => ResourceManager.GetString("ExternalAssembliesMessage", resourceCulture);

		internal static string Next => ResourceManager.GetString("Next", resourceCulture);

		internal static string InstallOrUpdate => ResourceManager.GetString("InstallOrUpdate", resourceCulture);

		internal static string InstallPathTitle => ResourceManager.GetString("InstallPathTitle", resourceCulture);

		internal static string InstallPath2 => ResourceManager.GetString("InstallPath2", resourceCulture);

		internal static string OpenFolder => ResourceManager.GetString("OpenFolder", resourceCulture);

		internal static string SelectFolder => ResourceManager.GetString("SelectFolder", resourceCulture);

		internal static string IncorrectPath => ResourceManager.GetString("IncorrectPath", resourceCulture);

		internal static string NotEnoughMemory => ResourceManager.GetString("NotEnoughMemory", resourceCulture);

		internal static string DefaultPathFromRegistry => ResourceManager.GetString("DefaultPathFromRegistry", resourceCulture);

		internal static string ProductNameTcntDual => ResourceManager.GetString("ProductNameTcntDual", resourceCulture);

		internal static string ProductNameTcntSingle => ResourceManager.GetString("ProductNameTcntSingle", resourceCulture);

		internal static string ProductNameTcntMultiuser => ResourceManager.GetString("ProductNameTcntMultiuser", resourceCulture);

		internal static string ProductNameTcntNodelock => ResourceManager.GetString("ProductNameTcntNodelock", resourceCulture);

		internal static string InstallationMessage => ResourceManager.GetString("InstallationMessage", resourceCulture);

		internal static string HeaderInstallationStr => ResourceManager.GetString("HeaderInstallationStr", resourceCulture);

		internal static string HeaderUninstallationStr => ResourceManager.GetString("HeaderUninstallationStr", resourceCulture);

		internal static string InstallationProcessDisrupted => ResourceManager.GetString("InstallationProcessDisrupted", resourceCulture);

		internal static string UninstallationProcessDisrupted => ResourceManager.GetString("UninstallationProcessDisrupted", resourceCulture);

		internal static string InstallationError => ResourceManager.GetString("InstallationError", resourceCulture);

		internal static string UninstallationError => ResourceManager.GetString("UninstallationError", resourceCulture);

		internal static string InstallationReverseButton => ResourceManager.GetString("InstallationReverseButton", resourceCulture);

		internal static string InstallWasCanceled => ResourceManager.GetString("InstallWasCanceled", resourceCulture);

		internal static string ProductInstallationFailed => ResourceManager.GetString("ProductInstallationFailed", resourceCulture);

		internal static string InstallationPageDescription => ResourceManager.GetString("InstallationPageDescription", resourceCulture);

		internal static string UninstallationPageDescription => ResourceManager.GetString("UninstallationPageDescription", resourceCulture);
	}
}
