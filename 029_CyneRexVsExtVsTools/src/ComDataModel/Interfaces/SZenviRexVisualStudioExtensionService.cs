using System.Runtime.InteropServices;

namespace CyneRex.VsExt.ComDataModel.Interfaces
{
	/// <summary>
	/// Тип сервиса расширения ZenviRex в Visual Studio.
	/// </summary>
	[ComVisible(true)]
	[Guid("B95E8614-3599-4475-8941-6370CC8BDF7E")]
	public interface SZenviRexVisualStudioExtensionService
	{
	}
}
