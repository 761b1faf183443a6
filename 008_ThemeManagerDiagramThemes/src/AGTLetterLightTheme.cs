using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using ThemeManager.Controllers;

namespace ThemeManager.DiagramThemes
{
	/// <summary>
	/// Group style for the Letter theme; adds nothing to its base, so its looks come wholly from
	/// AActionGroupLightTheme.
	/// </summary>
	internal class AGTLetterLightTheme : AActionGroupLightTheme
	{
		public AGTLetterLightTheme()
		{
		}
	}
}
