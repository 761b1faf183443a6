/*
 * Classic light action theme: a dark grey font colour, with image sharpening on at sigma 0.5 and
 * kernel size 3.
 */
using System.Drawing;

namespace ThemeManager.DiagramThemes
{
	internal class ATClassicLightTheme : AActionLightTheme
	{
		public override Color FontColor { get; } = Color.FromArgb(50, 50, 50);

		public override bool AllowSharpImage { get; } = true;
		public override double SharpSigma { get; } = 0.5D;
		public override int SharpKernelSize { get; } = 3;
	}
}
