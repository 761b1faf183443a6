namespace CyneRex.VsExt.DataModel
{
	/// <summary>
	/// Созданное решение.
	/// </summary>
	public class CreateSolutionResult
	{
		public string SolutionFilename { get; }

		public string ProjectName { get; }

		public string SolutionConfiguration { get; }

		public CreateSolutionResult(string solutionFilename, string projectName, string solutionConfiguration)
		{
			SolutionFilename = solutionFilename;
			ProjectName = projectName;
			SolutionConfiguration = solutionConfiguration;
		}
	}
}
