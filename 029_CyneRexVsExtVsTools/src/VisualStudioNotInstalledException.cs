namespace CyneRex.VsExt.VsTools
{
	public class VisualStudioNotInstalledException : VisualStudioToolsException
	{
		public VisualStudioNotInstalledException(string message)
			: base(message)
		{
		}
	}
}
