using System;

namespace CyneRex.VsExt.VsTools
{
	public class RegisterComDataModelException : Exception
	{
		public RegisterComDataModelException(string message)
			: base(message)
		{
		}

		public RegisterComDataModelException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
