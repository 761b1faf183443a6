using System.IO;

namespace CyneRex.VsExt.DataModel
{
	/// <summary>
	/// Параметры открытия решения в Visual Studio.
	/// </summary>
	public class OpenSolutionParams
	{
		public string SolutionPath { get; set; } = "";

		/// <summary>
		/// Полный путь к решению, под которым Visual Studio регистрирует его в таблице запущенных объектов.
		/// </summary>
		public string SolutionUncPath()
		{
			return Path.GetFullPath(SolutionPath);
		}
	}
}
