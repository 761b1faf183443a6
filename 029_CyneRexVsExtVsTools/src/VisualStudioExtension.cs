using System;

namespace CyneRex.VsExt.VsTools
{
	/// <summary>
	/// Информация расширении Visual Studio из регистра.
	/// </summary>
	public class VisualStudioExtension
	{
		public string Id { get; set; }
		/// <summary>
		/// Stays null until set; callers comparing versions must allow for that.
		/// </summary>
		public Version Version { get; set; }
	}
}
