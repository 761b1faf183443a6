/*
 * Defines the drawing contract for a single action: corner radius, port themes, status bitmaps,
 * border pens, image sharpening options and a fixed palette of log colors. Log colors are resolved
 * through GetLogColor. Its string overload parses the name and passes it to the enum overload, so
 * both paths end in the same switch and read the same overridable LogColor* properties.
 */
using System;
using System.Drawing;
using CyneRex.InterfacesLibrary.Enums.Log;

namespace ThemeManager.DiagramThemes
{
	public abstract class AActionTheme
	{
		public virtual int CornerRadius { get; } = 9;

		/// <summary>
		/// The success flag from Enum.TryParse is not checked, so on a failed parse outType holds
		/// the zero value of LogColor, and the switch maps that value. Parsing is case-sensitive. A
		/// numeric string such as "99" parses to an undefined value, which reaches the default
		/// branch and yields LogColorDefault.
		/// </summary>
		public virtual Color GetLogColor(string logColorType)
		{
			Enum.TryParse(logColorType, out LogColor outType);
			return GetLogColor(outType);
		}

		/// <summary>
		/// Every value not listed, including undefined numeric casts, falls to LogColorDefault. A
		/// subclass that overrides a single LogColor* property changes what both overloads return.
		/// </summary>
		public virtual Color GetLogColor(LogColor logColorType)
		{
			switch (logColorType)
			{
				case LogColor.Default:
					return LogColorDefault;
				case LogColor.Gray:
					return LogColorGray;
				case LogColor.Green:
					return LogColorGreen;
				case LogColor.Turquoise:
					return LogColorTurquoise;
				case LogColor.LightBlue:
					return LogColorLightBlue;
				case LogColor.Blue:
					return LogColorBlue;
				case LogColor.Violet:
					return LogColorViolet;
				case LogColor.Pink:
					return LogColorPink;
				case LogColor.Red:
					return LogColorRed;
				case LogColor.Orange:
					return LogColorOrange;
				case LogColor.Yellow:
					return LogColorYellow;
				default:
					return LogColorDefault;
			}
		}


		/// <summary>
		/// Color.Empty rather than a concrete color, so the default entry carries no color of its
		/// own and can be told apart through Color.IsEmpty.
		/// </summary>
		public virtual Color LogColorDefault => Color.Empty;
		public virtual Color LogColorGray => Color.FromArgb(195, 205, 225);
		public virtual Color LogColorGreen => Color.FromArgb(170, 220, 135);
		public virtual Color LogColorTurquoise => Color.FromArgb(110, 230, 210);
		public virtual Color LogColorLightBlue => Color.FromArgb(120, 210, 255);
		public virtual Color LogColorBlue => Color.FromArgb(140, 180, 255);
		public virtual Color LogColorViolet => Color.FromArgb(185, 160, 255);
		public virtual Color LogColorPink => Color.FromArgb(255, 160, 210);
		public virtual Color LogColorRed => Color.FromArgb(255, 120, 130);
		public virtual Color LogColorOrange => Color.FromArgb(255, 160, 110);
		public virtual Color LogColorYellow => Color.FromArgb(255, 210, 80);



		public abstract PortTheme InpuPortTheme { get; }

		public abstract PortTheme FailOutPortTheme { get; }
		public abstract PortTheme SuccessOutPortTheme { get; }
		public abstract PortTheme CaseOutPortTheme { get; }


		public virtual Color ScreenshotInnerBorderColor => Color.White;
		public virtual int ScreenshotBorderSize => 1;


		public abstract Bitmap BreakPointImage { get; }
		public abstract Bitmap CanBeSkipedImage { get; }
		public abstract Bitmap NewActionImage { get; }
		public abstract Bitmap PerfomingImage { get; }
		public abstract Bitmap RuntimeErrorImage { get; }
		public abstract Bitmap SuccessfulExecutionImage { get; }

		public abstract Color DefaultBackgroundColor { get; }
		/// <summary>
		/// These three have no initializer, so unless a subclass overrides them they read false,
		/// 0.0 and 0.
		/// </summary>
		public virtual bool AllowSharpImage { get; }
		public virtual double SharpSigma { get; }
		public virtual int SharpKernelSize { get; }
		public abstract bool UseActionColorType { get; }

		public abstract Pen BorderPen { get; }
		public abstract bool UseGroupColorForBorder { get; }
		public abstract Pen SelectedBorderPenSeveralElements { get; }
		public abstract Pen SelectedBorderPenOpenedSettings { get; }
		public abstract Pen SelectedBorderPenRecordMode { get; }
		public abstract Pen SettingsDiagramOpenedPen { get; }
		public abstract Pen InvalidBorderPen { get; }
		public abstract Color FontColor { get; }
	}
}
