using CyneRex.VsExt.DataModel;

namespace CyneRex.VsExt.VsTools
{
	/// <summary>
	/// Запущенный и подключенный к процессу инструмент Visual Studio.
	/// </summary>
	public class LaunchedVisualStudio
	{
		/// <summary>
		/// Объект DTE.
		/// </summary>
		public object Dte { get; private set; }

		/// <summary>
		/// The initializer is always overwritten by the constructor, so a null passed in stays
		/// null.
		/// </summary>
		public int? SignalRPort { get; private set; } = VsIntegrationConst.VsExtensionBadPort;

		public LaunchedVisualStudio(object dte, int? signalRPort)
		{
			Dte = dte;
			SignalRPort = signalRPort;
		}
	}
}
