using System;

namespace CyneRex.VsExt.VsTools
{
	public class VisualStudioToolsException : Exception
	{
		public VisualStudioToolsException(string message)
			: base(message)
		{
		}

		public VisualStudioToolsException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
