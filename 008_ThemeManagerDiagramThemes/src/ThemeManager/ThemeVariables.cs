/*
 * Holds process-wide diagram appearance settings as static state: the theme kind, the dark mode
 * flag and three drawing toggles. Assigning the theme kind picks a light or dark ADiagramTheme
 * singleton from IsDarkMode as it is at that moment. To apply a mode change, set IsDarkMode first
 * and then reassign the kind. Each effective change raises DiagramThemeUpdate, and the
 * colored-background toggle is also pushed into the current theme object.
 */
using System;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using ThemeManager.DiagramThemes;

namespace ThemeManager
{
    public static class ThemeVariables
    {
        /// <summary>
        /// Raised with a null sender and empty args after each effective toggle change and on every
        /// assignment of DiagramThemeEnum.
        /// </summary>
        public static event EventHandler DiagramThemeUpdate = null;

        /// <summary>
        /// Read by DiagramThemeEnum's setter and by ZenvalorPalette's constructor; changing it
        /// alone neither swaps DiagramTheme nor raises DiagramThemeUpdate.
        /// </summary>
        public static bool IsDarkMode { get; set; }

        /// <summary>
        /// Stored choice for non-classic themes; it is left untouched while a classic theme is
        /// active, so it comes back after switching to Modern1, Modern2 or Letter.
        /// </summary>
        private static bool _actionDrawColorBackground = false;

        public static bool ActionDrawColoredBackground
        {
            get
            {
                // Classic and Classic2 report true whatever the stored value is.
                if (DiagramThemeEnum == DiagramThemeType.Classic || DiagramThemeEnum == DiagramThemeType.Classic2)
                {
                    return true;
                }
                return _actionDrawColorBackground;
            }
            set
            {
                //Классический стиль всегда рисует фоновый цвет и его нельзя отключить
                if (DiagramThemeEnum == DiagramThemeType.Classic || DiagramThemeEnum == DiagramThemeType.Classic2)
                {
                    return;
                }

                if (_actionDrawColorBackground == value)
                {
                    return; //уже имеет таое состояние
                }

                _actionDrawColorBackground = value;

                // Null-conditional because DiagramTheme stays null until DiagramThemeEnum is first
                // assigned; that assignment then passes the current value to the new theme.
                DiagramTheme?.ChangeColorByColoredBackgroundAction(_actionDrawColorBackground);

                DiagramThemeUpdate?.Invoke(null, EventArgs.Empty);
            }
        }

        private static bool _drawActionGroupShadow = false;

        /// <summary>
        /// Only Classic forces shadows off; Classic2 uses the stored value. Writes made under
        /// Classic are dropped, and the stored value returns for later themes.
        /// </summary>
        public static bool DrawActionGroupShadow
        {
            get
            {
                //Если классическая палитра, то тени на blockой/разветвленных действиях не нужны
                if (DiagramThemeEnum == DiagramThemeType.Classic)
                {
                    return false;
                }

                return _drawActionGroupShadow;
            }
            set
            {
                //Если классическая палитра, то тени на blockой/разветвленных действиях не нужны
                if (DiagramThemeEnum == DiagramThemeType.Classic)
                {
                    return;
                }

                if (_drawActionGroupShadow == value)
                {
                    return; //уже имеет таое состояние
                }

                _drawActionGroupShadow = value;
                DiagramThemeUpdate?.Invoke(null, EventArgs.Empty);
            }
        }
        
        private static bool _drawRoundBorder = true;

        public static bool DrawRoundBorder
        {
            get => _drawRoundBorder;
            set
            {
                if (_drawRoundBorder == value)
                {
                    return; //уже имеет таое состояние
                }

                _drawRoundBorder = value;
                DiagramThemeUpdate?.Invoke(null, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Starts as Modern1, but DiagramTheme is only resolved inside the setter, so DiagramTheme
        /// reads null until the first assignment.
        /// </summary>
        private static DiagramThemeType _diagramThemeEnum = DiagramThemeType.Modern1;
        public static DiagramThemeType DiagramThemeEnum
        {
            get => _diagramThemeEnum;
            // There is no equality check here, so reassigning the same kind re-resolves the theme,
            // for example after IsDarkMode changed, and always raises the update.
            set
            {
                _diagramThemeEnum = value;

                // Example: Classic2 with IsDarkMode true resolves to ClassicDarkTheme, the same as
                // Classic; only the light side differs. A value matched by no case leaves
                // DiagramTheme as it was.
                switch (_diagramThemeEnum)
                {
                    case DiagramThemeType.Modern1:
                        if (IsDarkMode)
                        {
                            DiagramTheme = Modern1DarkTheme.Instance;
                        }
                        else if (!IsDarkMode)
                        {
                            DiagramTheme = Modern1LightTheme.Instance;
                        }
                        break;
                    case DiagramThemeType.Modern2:
                        if (IsDarkMode)
                        {
                            DiagramTheme = Modern2DarkTheme.Instance;
                        }
                        else if (!IsDarkMode)
                        {
                            DiagramTheme = Modern2LightTheme.Instance;
                        }
                        break;
                    case DiagramThemeType.Letter:
                        if (IsDarkMode)
                        {
                            DiagramTheme = LetterDarkTheme.Instance;
                        }
                        else if (!IsDarkMode)
                        {
                            DiagramTheme = LetterLightTheme.Instance;
                        }
                        break;
                    case DiagramThemeType.Classic:
                        if (IsDarkMode)
                        {
                            DiagramTheme = ClassicDarkTheme.Instance;
                        }
                        else if (!IsDarkMode)
                        {
                            DiagramTheme = ClassicLightTheme.Instance;
                        }
                        break;
                    case DiagramThemeType.Classic2:
                        if (IsDarkMode)
                        {
                            DiagramTheme = ClassicDarkTheme.Instance;
                        }
                        else if (!IsDarkMode)
                        {
                            DiagramTheme = Classic2LightTheme.Instance;
                        }
                        break;
                }

                // Goes through the getter, so classic kinds pass true and other kinds pass the
                // stored toggle; it must follow the switch because it calls into the newly chosen
                // theme.
                DiagramTheme.ChangeColorByColoredBackgroundAction(ActionDrawColoredBackground);
                DiagramThemeUpdate?.Invoke(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Singleton chosen by DiagramThemeEnum's setter; it can only be set inside this class.
        /// </summary>
        public static ADiagramTheme DiagramTheme { get; private set; }
    }
}
