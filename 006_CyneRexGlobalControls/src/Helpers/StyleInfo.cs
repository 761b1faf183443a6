using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Svg;
using CyneRex.InterfacesLibrary.Enums.Log;

namespace CyneRex.GlobalControls.Helpers
{
    /// <summary>
    /// Цвета текущей темы: из активной SVG-палитры скина (null, пока тема не задана).
    /// </summary>
    public class StyleInfo
    {
        public static StyleInfo Instance { get; } = new StyleInfo();

        private StyleInfo()
        {
        }

        public Color? TextColor => GetColor("Brush");

        public Color? Additional2TextColor => GetColor("Brush Light");

        public Color? AdditionalTextColor => GetColor("Additional Text Color");

        public Color? ButtonHoverColor => GetColor("Accent Paint Light");

        public Color? ButtonPressColor => GetColor("Accent Paint");

        public Color? KeyPaint => GetColor("Key Paint");

        /// <summary>
        /// Фон строки лога этого цвета; Color.Empty без темы.
        /// </summary>
        public Color GetLogBackColor(LogColor color)
        {
            return GetColor("LogBackColor_" + color) ?? Color.Empty;
        }

        private static Color? GetColor(string name)
        {
            var palette = CommonSkins.GetSkin(UserLookAndFeel.Default).CustomSvgPalettes[UserLookAndFeel.Default.ActiveSvgPaletteName];
            return palette?[name]?.Value;
        }
    }
}
