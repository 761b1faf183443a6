using System;
using System.Drawing;
using CyneRex.InterfacesLibrary.Enums.Log;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using ThemeManager;
using ThemeManager.DiagramThemes;

namespace ThemeManagerExample
{
    internal static class Program
    {
        // Usage: ThemeManagerExample.exe <Modern1|Modern2|Letter|Classic|Classic2> <light|dark> [icon tag]
        // Picks the diagram theme for that style and mode, prints its values, then builds the skin palette.
        private static void Main(string[] args)
        {
            ThemeVariables.DiagramThemeUpdate += (sender, e) => Console.WriteLine("DiagramThemeUpdate raised");
            ThemeVariables.IsDarkMode = args[1] == "dark";
            ThemeVariables.DiagramThemeEnum = (DiagramThemeType)Enum.Parse(typeof(DiagramThemeType), args[0]);
            ThemeVariables.ActionDrawColoredBackground = true;

            ADiagramTheme theme = ThemeVariables.DiagramTheme;
            Console.WriteLine($"{theme.GetType().Name}: action {theme.ActionWidth}x{theme.ActionHeight}, group border {theme.ActionGroupBorder}, static block {theme.StaticBlockSize}");
            foreach (ColorType type in Enum.GetValues(typeof(ColorType)))
                Console.WriteLine($"  {type}: action {theme.GetColorTypeSettingsByType(type).ActionBackgroundColor}, group {theme.GetColorTypeSettingsByType(type).GroupBackgroundColor}");
            Console.WriteLine($"  note Red: {theme.GetNoteColorTypeSettingsByType(NoteColorType.Red).BackgroundColor}");
            Console.WriteLine($"  log Turquoise: {theme.ActionTheme.GetLogColor(LogColor.Turquoise)}, log \"Red\": {theme.ActionTheme.GetLogColor("Red")}");

            SvgIconSettings icon = theme.EachActionsTheme.GetIconSettings(args.Length > 2 ? args[2] : "action|Logic|If");
            if (icon == null)
                Console.WriteLine("  no icon for that tag");
            else
            {
                Console.WriteLine($"  icon colour {icon.IconColor}, text icon \"{icon.TextIcon}\", svg {(icon.SvgIcon != null ? icon.SvgIcon.Width + "x" + icon.SvgIcon.Height : "none")}");
                using (Image image = icon.SvgIcon != null ? icon.ConvertColoredSvgToImage(new Size(16, 16)) : icon.GetColoredTextIcon(new Font(FontFamily.GenericSansSerif, 12), new Size(16, 16)))
                    Console.WriteLine($"  icon image {image?.Size}");
            }

            ZenvalorSkin.Init();
            Skin bars = BarSkins.GetSkin(UserLookAndFeel.Default);
            Console.WriteLine($"Skin {UserLookAndFeel.Default.SkinName}, palette {UserLookAndFeel.Default.ActiveSvgPaletteName}, bar back colour {bars[BarSkins.SkinBar].Color.BackColor}");
        }
    }
}
