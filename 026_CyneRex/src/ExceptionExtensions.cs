using System;

/// <summary>
/// Walks InnerException links to the last one; an exception with no inner exception is returned
/// itself.
/// </summary>
internal static class ExceptionExtensions
{
	/// <summary>
	/// Finds the inner most exception.
	/// </summary>
	/// <param name="Exception"/>
	/// <returns>
	///	Returns the exception.
	/// </returns>
	public static Exception GetRootException(this Exception Exception)
	{
		var OriginalException = Exception;
		while (OriginalException.InnerException != null)
		{
			OriginalException = OriginalException.InnerException;
		}
		return OriginalException;
	}
}
