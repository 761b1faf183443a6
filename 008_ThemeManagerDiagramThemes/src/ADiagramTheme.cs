/*
 * Base for a whole diagram theme: action and group sizes, note palettes, and the action, group and
 * per-action sub-themes. Each derived theme supplies two sets of seven ColorTypeSettings, one
 * colored and one not colored. ChangeColorByColoredBackgroundAction copies one set into the public
 * properties, and GetColorTypeSettingsByType reads from those copies. The constructor selects the
 * not-colored set, so the public properties are filled before any caller sees the object. Calling
 * the method again swaps the whole set at once.
 */
using System.Drawing;
using CyneRex.InterfacesLibrary.Enums.Log;

namespace ThemeManager.DiagramThemes
{
    public abstract class ADiagramTheme
	{
		/// <summary>
		/// Runs during base construction, so the derived overrides of the NotColored* properties
		/// are read before the derived constructor body executes. They must produce their values
		/// from field initializers or from the getter itself, not from assignments made in that
		/// constructor.
		/// </summary>
		protected ADiagramTheme()
		{
			ChangeColorByColoredBackgroundAction(false);
		}

		protected abstract ColorTypeSettings ColoredDefaultTypeColorSettings { get; }
		protected abstract ColorTypeSettings ColoredGreenTypeColorSettings { get; }
		protected abstract ColorTypeSettings ColoredBlueTypeColorSettings { get; }
		protected abstract ColorTypeSettings ColoredPurpleTypeColorSettings { get; }
		protected abstract ColorTypeSettings ColoredOrangeTypeColorSettings { get; }
		protected abstract ColorTypeSettings ColoredRedTypeColorSettings { get; }
		protected abstract ColorTypeSettings ColoredGrayTypeColorSettings { get; }
		protected abstract ColorTypeSettings NotColoredDefaultTypeColorSettings { get; }
		protected abstract ColorTypeSettings NotColoredGreenTypeColorSettings { get; }
		protected abstract ColorTypeSettings NotColoredBlueTypeColorSettings { get; }
		protected abstract ColorTypeSettings NotColoredPurpleTypeColorSettings { get; }
		protected abstract ColorTypeSettings NotColoredOrangeTypeColorSettings { get; }
		protected abstract ColorTypeSettings NotColoredRedTypeColorSettings { get; }
		protected abstract ColorTypeSettings NotColoredGrayTypeColorSettings { get; }

		public virtual int ActionWidth { get; } = 185;
		public virtual int ActionHeight { get; } = 48;
		public virtual int ActionGroupBorder { get; } = 10;
		/// <summary>
		/// No initializer, so it reads 0 unless a subclass overrides it.
		/// </summary>
		public virtual int ActionMarginInGroup { get; }
        public virtual int StaticBlockSize { get; } = 80;

        /// <summary>
        /// Internal setters make these seven read-only outside this assembly.
        /// ChangeColorByColoredBackgroundAction assigns all of them together.
        /// </summary>
        public ColorTypeSettings DefaultTypeColorSettings { get; internal set; }
		public ColorTypeSettings GreenTypeColorSettings { get; internal set; }
		public ColorTypeSettings BlueTypeColorSettings { get; internal set; }
		public ColorTypeSettings PurpleTypeColorSettings { get; internal set; }
		public ColorTypeSettings OrangeTypeColorSettings { get; internal set; }
		public ColorTypeSettings RedTypeColorSettings { get; internal set; }
		public ColorTypeSettings GrayTypeColorSettings { get; internal set; }


		/// <summary>
		/// Each note initializer builds one instance per theme object at construction. The yellow,
		/// lime and pink entries set only BackgroundColor, so they keep the TextColor default from
		/// NoteColorTypeSettings.
		/// </summary>
		public virtual NoteColorTypeSettings NoteGreenColorSettings { get; internal set; } = new NoteColorTypeSettings()
		{
			BackgroundColor = Color.FromArgb(97, 189, 79),
			TextColor = Color.White
		};

		public virtual NoteColorTypeSettings NoteYellowColorSettings { get; internal set; } = new NoteColorTypeSettings()
		{
			BackgroundColor = Color.FromArgb(242, 214, 0),
		};

        public virtual NoteColorTypeSettings NoteOrangeColorSettings { get; internal set; } = new NoteColorTypeSettings()
		{
			BackgroundColor = Color.FromArgb(255, 159, 26),
			TextColor = Color.White
		};

        public virtual NoteColorTypeSettings NoteRedColorSettings { get; internal set; } = new NoteColorTypeSettings()
        {
			BackgroundColor = Color.FromArgb(235, 90, 70),
            TextColor = Color.White
		};

        public virtual NoteColorTypeSettings NotePurpleColorSettings { get; internal set; } = new NoteColorTypeSettings()
        {
            BackgroundColor = Color.FromArgb(195, 119, 224),
            TextColor = Color.White
		};

        public virtual NoteColorTypeSettings NoteBlueColorSettings { get; internal set; } = new NoteColorTypeSettings()
        {
			BackgroundColor = Color.FromArgb(0, 121, 191),
            TextColor = Color.White
		};

        public virtual NoteColorTypeSettings NoteCyanColorSettings { get; internal set; } = new NoteColorTypeSettings()
        {
            BackgroundColor = Color.FromArgb(0, 194, 224),
            TextColor = Color.White
		};

        public virtual NoteColorTypeSettings NoteLimeColorSettings { get; internal set; } = new NoteColorTypeSettings()
		{
			BackgroundColor = Color.FromArgb(81, 232, 152),
		};

        public virtual NoteColorTypeSettings NotePinkColorSettings { get; internal set; } = new NoteColorTypeSettings()
		{
			BackgroundColor = Color.FromArgb(255, 120, 203),
		};

        public virtual NoteColorTypeSettings NoteInkyColorSettings { get; internal set; } = new NoteColorTypeSettings()
		{
			BackgroundColor = Color.FromArgb(52, 69, 99),
			TextColor = Color.White
		};


        public abstract Color SettingsNodeLineColor { get; }



        /// <summary>
        /// Sub-themes the diagram theme hands out: single-action drawing, group drawing, and
        /// per-action-kind icons and settings.
        /// </summary>
        public abstract AActionTheme ActionTheme { get; }
        public abstract AActionGroupTheme ActionGroupTheme { get; }
        public abstract AEachActionsTheme EachActionsTheme { get; }

		/// <summary>
		/// Stores whatever instance each abstract getter returns at the time of the call; later
		/// reads of the public properties do not call the getters again. The early return keeps the
		/// two branches exclusive, so all seven properties always come from the same set.
		/// </summary>
		public void ChangeColorByColoredBackgroundAction(bool coloredBackgroundAction)
		{
			if (coloredBackgroundAction)
			{
				DefaultTypeColorSettings = ColoredDefaultTypeColorSettings;
				GreenTypeColorSettings = ColoredGreenTypeColorSettings;
				BlueTypeColorSettings = ColoredBlueTypeColorSettings;
				PurpleTypeColorSettings = ColoredPurpleTypeColorSettings;
				OrangeTypeColorSettings = ColoredOrangeTypeColorSettings;
				RedTypeColorSettings = ColoredRedTypeColorSettings;
				GrayTypeColorSettings = ColoredGrayTypeColorSettings;
				return;
			}

			DefaultTypeColorSettings = NotColoredDefaultTypeColorSettings;
			GreenTypeColorSettings = NotColoredGreenTypeColorSettings;
			BlueTypeColorSettings = NotColoredBlueTypeColorSettings;
			PurpleTypeColorSettings = NotColoredPurpleTypeColorSettings;
			OrangeTypeColorSettings = NotColoredOrangeTypeColorSettings;
			RedTypeColorSettings = NotColoredRedTypeColorSettings;
			GrayTypeColorSettings = NotColoredGrayTypeColorSettings;
		}

		/// <summary>
		/// Unknown values fall back to NoteOrangeColorSettings, whose background equals the default
		/// BackgroundColor of NoteColorTypeSettings itself.
		/// </summary>
		public NoteColorTypeSettings GetNoteColorTypeSettingsByType(NoteColorType type)
		{
			switch (type)
			{
				case NoteColorType.Green:
					return NoteGreenColorSettings;
				case NoteColorType.Yellow:
					return NoteYellowColorSettings;
				case NoteColorType.Orange:
					return NoteOrangeColorSettings;
				case NoteColorType.Red:
					return NoteRedColorSettings;
				case NoteColorType.Purple:
					return NotePurpleColorSettings;
				case NoteColorType.Blue:
					return NoteBlueColorSettings;
				case NoteColorType.Cyan:
					return NoteCyanColorSettings;
				case NoteColorType.Lime:
					return NoteLimeColorSettings;
				case NoteColorType.Pink:
					return NotePinkColorSettings;
				case NoteColorType.Inky:
					return NoteInkyColorSettings;
				default:
					return NoteOrangeColorSettings;
			}
		}

		/// <summary>
		/// Returns the set chosen by the most recent ChangeColorByColoredBackgroundAction call, and
		/// values outside the seven cases yield DefaultTypeColorSettings. For example, after that
		/// method is called with true, ColorType.Blue returns the instance that
		/// ColoredBlueTypeColorSettings gave at that moment.
		/// </summary>
		public ColorTypeSettings GetColorTypeSettingsByType(ColorType type)
		{
			switch (type)
			{
				case ColorType.Default:
					return DefaultTypeColorSettings;
				case ColorType.Green:
					return GreenTypeColorSettings;
				case ColorType.Blue:
					return BlueTypeColorSettings;
				case ColorType.Purple:
					return PurpleTypeColorSettings;
				case ColorType.Orange:
					return OrangeTypeColorSettings;
				case ColorType.Red:
					return RedTypeColorSettings;
				case ColorType.Gray:
					return GrayTypeColorSettings;
				default:
					return DefaultTypeColorSettings;
			}
		}
	}
}
