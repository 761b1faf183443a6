using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace CyneRex.VsExt.DataModel
{
	/// <summary>
	/// Константы интеграции с Visual Studio.
	/// </summary>
	public static class VsIntegrationConst
	{
		/// <summary>
		/// Порт, означающий, что сервис расширения недоступен.
		/// </summary>
		public const int VsExtensionBadPort = -1;

		public static readonly IEnumerable<string> VisualStudioProducts = new[]
		{
			"Microsoft.VisualStudio.Product.Community",
			"Microsoft.VisualStudio.Product.Professional",
			"Microsoft.VisualStudio.Product.Enterprise"
		};

		/// <summary>
		/// Коды завершения VSIXInstaller.exe: установлено, уже установлено.
		/// </summary>
		public static readonly IEnumerable<int> VsixInstallerGoodExitCode = new[] { 0, 1001 };

		public const string CyneRexVsExtComDataModelTlb = "CyneRex.VsExt.ComDataModel.tlb";

		public static readonly string RegasmExe = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "regasm.exe");

		public const string DevEnvArgs = "/nosplash";

		/// <summary>
		/// Папка данных инстанса в LocalApplicationData без InstanceId, например Microsoft\VisualStudio\17.0_
		/// </summary>
		public static string AppDataBasePath(int majorVersion)
		{
			return "Microsoft\\VisualStudio\\" + majorVersion + ".0_";
		}

		/// <summary>
		/// Имя DTE запущенного процесса в таблице запущенных объектов.
		/// </summary>
		public static string RunningObjectName(int majorVersion, int processId)
		{
			return "!VisualStudio.DTE." + majorVersion + ".0:" + processId;
		}

		public static string OpenProjectArgs(string solutionPath)
		{
			return "\"" + solutionPath + "\"";
		}
	}
}
