namespace CyneRex.VsExt.DataModel
{
	/// <summary>
	/// Клиент хаба расширения Visual Studio.
	/// </summary>
	public interface IVsHub
	{
	}
}
