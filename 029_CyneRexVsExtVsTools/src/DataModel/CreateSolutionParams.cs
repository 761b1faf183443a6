namespace CyneRex.VsExt.DataModel
{
	/// <summary>
	/// Параметры создания решения с проектом.
	/// </summary>
	public class CreateSolutionParams
	{
		public string SolutionPath { get; set; } = "";

		public string SolutionName { get; set; } = "";

		public string ProjectName { get; set; } = "";
	}
}
