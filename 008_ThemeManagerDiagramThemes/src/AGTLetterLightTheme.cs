/*
 * Empty subclass inheriting all action-group styling from AActionGroupLightTheme unchanged.
 */
using DevExpress.XtraEditors;

namespace ThemeManager.DiagramThemes
{
	internal class AGTLetterLightTheme : AActionGroupLightTheme
	{
		public AGTLetterLightTheme()
		{
		}
	}
}
