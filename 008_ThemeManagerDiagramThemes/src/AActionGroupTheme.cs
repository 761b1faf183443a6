/*
 * Abstract contract for drawing action groups: a default corner radius of 7, plus border, font and
 * selection pens.
 */
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
	public abstract class AActionGroupTheme
	{
		public virtual int CornerRadius { get; } = 7;

		public abstract float BorderWidth { get; }
		public abstract Color BorderColor { get; }
		public abstract Color FontColor { get; }
		public abstract Pen SelectedPen { get; }
		public abstract Pen SelectionCutPendingPen { get; }
	}
}
