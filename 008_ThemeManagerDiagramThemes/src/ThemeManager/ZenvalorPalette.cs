/*
 * Builds a DevExpress SVG palette whose named colors are filled in once at construction. For each
 * name it chooses the light or dark variant according to ThemeVariables.IsDarkMode at that moment.
 * The constructor runs fill groups for main paints and brushes, scrollbars, grid, dock panels, log
 * row backgrounds, icons and extras. Each group funnels through the AddColor overloads, which
 * finally append an SvgColor to the inherited Colors collection. Because the mode is read only
 * during construction, a palette created before IsDarkMode changes keeps the old variants, and a
 * new instance is needed to pick up the other mode.
 */
using System.Drawing;
using DevExpress.Utils.Svg;

namespace ThemeManager
{
    internal sealed class ZenvalorPalette : SvgPalette
    {
        /// <summary>
        /// Colors.Add appends, so the order of these fill calls is the order of entries in Colors.
        /// </summary>
        public ZenvalorPalette()
        {
            FillMainColors();
            FillScrollColors();
            FillGridColors();
            FillDockColors();
            FillLogColors();
            FillIconColors();
            FillAdditionalColors();
        }

        private void FillMainColors()
        {
            // Each pair is light first, then dark; for example, with IsDarkMode true, Paint is
            // added as RGB 50,50,55, and with it false as RGB 241,243,247.
            AddColor("Paint", ParseColor(241, 243, 247), ParseColor(50, 50, 55));
            AddColor("Paint High", ParseColor(255, 255, 255), ParseColor(70, 70, 75));
            AddColor("Paint Shadow", ParseColor(227, 229, 233), ParseColor(55, 55, 60));
            // A null light value means light mode adds no Paint Window Border entry at all, while
            // dark mode adds RGB 35,35,40.
            AddColor("Paint Window Border", null, ParseColor(35, 35, 40));
            AddColor("Brush", ParseColor(40, 50, 60), ParseColor(220, 220, 220));
            AddColor("Brush Light", ParseColor(110, 120, 140), ParseColor(105, 105, 115));
            AddColor("Brush High", ParseColor(40, 50, 60), ParseColor(220, 220, 220));
            AddColor("Brush Major", ParseColor(206, 211, 220), ParseColor(35, 35, 40));
            AddColor("Brush Minor", ParseColor(206, 211, 220), ParseColor(35, 35, 40));
            AddColor("Accent Paint", ParseColor(200, 202, 205), ParseColor(27, 27, 32));
            AddColor("Accent Paint Light", ParseColor(232, 233, 237), ParseColor(33, 33, 38));
            AddColor("Accent Brush", ParseColor(40, 50, 60), ParseColor(220, 220, 220));
            AddColor("Accent Brush Light", ParseColor(251, 253, 255), ParseColor(251, 253, 255));
            AddColor("Key Paint", ParseColor(255, 255, 255), ParseColor(55, 55, 60));
            AddColor("Key Brush", ParseColor(40, 50, 60), ParseColor(220, 220, 220));
            AddColor("Key Brush Light", ParseColor(110, 120, 140), ParseColor(105, 105, 115));
            // Single-color calls bind to AddColor(string, Color) and add the same color in both
            // modes, so these names never vary with IsDarkMode.
            AddColor("Red", ParseColor(230, 15, 35));
            AddColor("Green", ParseColor(40, 180, 150));
            AddColor("Blue", ParseColor(70, 130, 250));
            AddColor("Yellow", ParseColor(240, 180, 60));
            AddColor("Black", ParseColor(40, 50, 60));
            AddColor("Gray", ParseColor(205, 209, 217));
            AddColor("White", ParseColor(251, 253, 255));
            AddColor("altRed", ParseColor(250, 90, 80));
            AddColor("altGreen", ParseColor(60, 146, 92));
            AddColor("altBlue", ParseColor(58, 116, 194));
            AddColor("altYellow", ParseColor(252, 169, 10));
            AddColor("altBlack", ParseColor(122, 122, 122));
            AddColor("altGray", ParseColor(140, 150, 170));
            AddColor("altWhite", ParseColor(255, 255, 255));
        }

        private void FillScrollColors()
        {
            // On both sides the thumb darkens from idle to hover to pressed: light goes 205, 166,
            // 96 and dark goes 40, 33, 27 per channel.
            AddColor("ScrollShaft", ParseColor(240, 240, 240), ParseColor(50, 50, 55));
            AddColor("ScrollThumb", ParseColor(205, 205, 205), ParseColor(40, 40, 45));
            AddColor("ScrollThumbHover", ParseColor(166, 166, 166), ParseColor(33, 33, 38));
            AddColor("ScrollThumbPressed", ParseColor(96, 96, 96), ParseColor(27, 27, 32));
            AddColor("ScrollButton", ParseColor(240, 240, 240), ParseColor(50, 50, 55));
            AddColor("ScrollButtonHover", ParseColor(218, 218, 218), ParseColor(33, 33, 38));
            AddColor("ScrollButtonPressed", ParseColor(96, 96, 96), ParseColor(27, 27, 32));
        }

        private void FillGridColors()
        {
            // Grid colors pair a near-white light variant with a mid-gray dark one; each name gets
            // exactly one entry for the active mode.
            AddColor("Grid Even Row", ParseColor(241, 243, 247), ParseColor(60, 60, 65));
            AddColor("Grid Lines", ParseColor(238, 240, 244), ParseColor(63, 63, 68));
        }

        private void FillDockColors()
        {
            // Dock text inverts in dark mode, for example active text RGB 220,220,220 over an
            // active panel of RGB 75,75,80.
            AddColor("Dock Panel Inactive Text", ParseColor(110, 120, 130), ParseColor(160, 160, 160));
            AddColor("Dock Panel Inactive", ParseColor(227, 229, 233), ParseColor(65, 65, 70));
            AddColor("Dock Panel Active Text", ParseColor(30, 40, 50), ParseColor(220, 220, 220));
            AddColor("Dock Panel Active", ParseColor(211, 214, 219), ParseColor(75, 75, 80));
        }

        private void FillLogColors()
        {
            // Each log tint pairs a pale light background with a muted dark one of the same hue
            // name, so text drawn on these rows stays readable in either mode.
            AddColor("LogBackColor_Default", ParseColor(255, 255, 255), ParseColor(70, 70, 75));
            AddColor("LogBackColor_Gray", ParseColor(228, 234, 246), ParseColor(84, 90, 104));
            AddColor("LogBackColor_Green", ParseColor(213, 238, 195), ParseColor(81, 101, 63));
            AddColor("LogBackColor_Turquoise", ParseColor(183, 243, 233), ParseColor(56, 111, 103));
            AddColor("LogBackColor_LightBlue", ParseColor(188, 233, 255), ParseColor(56, 104, 128));
            AddColor("LogBackColor_Blue", ParseColor(198, 218, 255), ParseColor(64, 89, 121));
            AddColor("LogBackColor_Violet", ParseColor(220, 208, 255), ParseColor(84, 66, 123));
            AddColor("LogBackColor_Pink", ParseColor(255, 208, 233), ParseColor(129, 64, 101));
            AddColor("LogBackColor_Red", ParseColor(255, 195, 200), ParseColor(116, 59, 61));
            AddColor("LogBackColor_Orange", ParseColor(255, 208, 183), ParseColor(119, 76, 58));
            AddColor("LogBackColor_Yellow", ParseColor(255, 233, 168), ParseColor(119, 96, 56));
        }

        private void FillIconColors()
        {
            // Icon light values come from HTML hex strings and dark values from RGB triples; both
            // become Color values before the mode is chosen.
            AddColor("iWhite", ParseColor("#FFFFFF"));
            AddColor("iBegin", ParseColor("#23AF91"), ParseColor(35, 175, 135));
            AddColor("iNext", ParseColor("#23AF91"), ParseColor(35, 175, 135));
            AddColor("iProfile", ParseColor("#8C96AA"), ParseColor(135, 145, 165));
            AddColor("iRecord", ParseColor("#F55A50"), ParseColor(240, 80, 70));
            AddColor("iRedo", ParseColor("#F5AF3C"), ParseColor(235, 170, 55));
            AddColor("iStop", ParseColor("#4678FA"), ParseColor(65, 120, 235));
            AddColor("iToEnd", ParseColor("#23AF91"), ParseColor(35, 175, 135));
            AddColor("iUndo", ParseColor("#F5AF3C"), ParseColor(235, 170, 55));
            AddColor("iDelayUpdate", ParseColor("#B49B8C"), ParseColor(160, 135, 120));
            AddColor("iShowBrowser", ParseColor("#6E8CB4"), ParseColor(95, 125, 165));
            AddColor("iIconsGray", ParseColor("#646E82"), ParseColor(130, 130, 140));
            AddColor("iProxyChecker", ParseColor("#DC5046"), ParseColor(205, 75, 65));
            AddColor("iCaptcha", ParseColor("#826ED2"), ParseColor(125, 105, 205));
            AddColor("iScheduler", ParseColor("#CDA573"), ParseColor(185, 145, 110));
            AddColor("iAddTask", ParseColor("#918787"), ParseColor(125, 115, 115));
            AddColor("iAdd", ParseColor("#28B496"), ParseColor(35, 175, 135));
            AddColor("iInstancePreview", ParseColor("#96A0B4"), ParseColor(135, 145, 165));
            AddColor("iShowInstance", ParseColor("#96A0B4"), ParseColor(135, 145, 165));
            AddColor("iStart", ParseColor("#28B496"), ParseColor(35, 175, 135));
            AddColor("iStop", ParseColor("#5082FA"), ParseColor(65, 120, 235));
            AddColor("iDelete", ParseColor("#FA5A50"), ParseColor(240, 80, 70));
            AddColor("iBuyFull", ParseColor("#3CBE64"), ParseColor(60, 170, 100));
        }

        private void FillAdditionalColors()
        {
            // These extras follow the same light/dark pair rule as the main colors.
            AddColor("Additional Text Color", ParseColor(110, 120, 130), ParseColor(160, 160, 160));
            AddColor("DiagramBackColor", ParseColor(255, 255, 255), ParseColor(60, 60, 70));
        }

        /// <summary>
        /// Converts #RRGGBB strings like those in FillIconColors through System.Drawing's
        /// ColorTranslator.
        /// </summary>
        private Color ParseColor(string htmlColor)
        {
            return ColorTranslator.FromHtml(htmlColor);
        }

        /// <summary>
        /// Produces a fully opaque color; components outside 0 to 255 make Color.FromArgb throw
        /// ArgumentException.
        /// </summary>
        private Color ParseColor(int r, int g, int b)
        {
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Adds only the variant for the current mode and adds nothing when that variant is null,
        /// so a name can exist in one mode only.
        /// </summary>
        private void AddColor(string name, Color? light, Color? dark)
        {
            if (ThemeVariables.IsDarkMode)
            {
                if (dark != null)
                {
                    AddColor(name, dark.Value);
                }
            }
            else
            {
                if (light != null)
                {
                    AddColor(name, light.Value);
                }
            }
        }

        /// <summary>
        /// Adds without looking at the mode; the mode-aware overloads call it only for the variant
        /// they selected.
        /// </summary>
        private void AddColor(string name, Color color)
        {
            AddColor(new SvgColor(name, color));
        }

        /// <summary>
        /// Same selection rule for ready-made SvgColor pairs: a null for the active mode adds
        /// nothing.
        /// </summary>
        private void AddColor(SvgColor light, SvgColor dark)
        {
            if (ThemeVariables.IsDarkMode)
            {
                if (dark != null)
                {
                    AddColor(dark);
                }
            }
            else
            {
                if (light != null)
                {
                    AddColor(light);
                }
            }
        }

        /// <summary>
        /// Final step of every path: appends to the Colors collection inherited from SvgPalette
        /// without checking for an existing name.
        /// </summary>
        private void AddColor(SvgColor color)
        {
            Colors.Add(color);
        }
    }
}
