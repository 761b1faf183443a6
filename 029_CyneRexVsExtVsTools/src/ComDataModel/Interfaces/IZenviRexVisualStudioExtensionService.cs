using System.Runtime.InteropServices;

namespace CyneRex.VsExt.ComDataModel.Interfaces
{
	/// <summary>
	/// Сервис расширения ZenviRex в Visual Studio.
	/// </summary>
	[ComVisible(true)]
	[Guid("D99DE628-BD49-49F6-B2B7-3D6B3D7C9508")]
	public interface IZenviRexVisualStudioExtensionService
	{
		/// <summary>
		/// Порт SignalR-хаба расширения.
		/// </summary>
		int SignalRPort();
	}
}
