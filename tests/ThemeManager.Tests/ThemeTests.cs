using System;
using System.Drawing;
using CyneRex.InterfacesLibrary.Enums.Log;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using ThemeManager;
using ThemeManager.DiagramThemes;
using Xunit;

namespace ThemeManager.Tests
{
    // ThemeVariables is static, so every test that touches it lives in this one class and runs in turn.
    public class ThemeTests
    {
        private static ADiagramTheme Pick(DiagramThemeType style, bool dark)
        {
            ThemeVariables.IsDarkMode = dark;
            ThemeVariables.DiagramThemeEnum = style;
            return ThemeVariables.DiagramTheme;
        }

        [Fact]
        public void PicksTheThemeOfEachStyleAndModeAndRaisesUpdate()
        {
            int updates = 0;
            EventHandler counter = (sender, e) => updates++;
            ThemeVariables.DiagramThemeUpdate += counter;
            try
            {
                Assert.Same(Modern1LightTheme.Instance, Pick(DiagramThemeType.Modern1, false));
                Assert.Same(Modern1DarkTheme.Instance, Pick(DiagramThemeType.Modern1, true));
                Assert.Same(Modern2LightTheme.Instance, Pick(DiagramThemeType.Modern2, false));
                Assert.Same(Modern2DarkTheme.Instance, Pick(DiagramThemeType.Modern2, true));
                Assert.Same(LetterLightTheme.Instance, Pick(DiagramThemeType.Letter, false));
                Assert.Same(LetterDarkTheme.Instance, Pick(DiagramThemeType.Letter, true));
                Assert.Same(ClassicLightTheme.Instance, Pick(DiagramThemeType.Classic, false));
                Assert.Same(ClassicDarkTheme.Instance, Pick(DiagramThemeType.Classic, true));
                Assert.Same(Classic2LightTheme.Instance, Pick(DiagramThemeType.Classic2, false));
                Assert.Same(ClassicDarkTheme.Instance, Pick(DiagramThemeType.Classic2, true));
                Assert.Equal(10, updates);
            }
            finally
            {
                ThemeVariables.DiagramThemeUpdate -= counter;
            }
        }

        [Fact]
        public void TogglesSwapColourSetsExceptWhereClassicForcesThem()
        {
            ADiagramTheme theme = Pick(DiagramThemeType.Modern1, false);
            ThemeVariables.ActionDrawColoredBackground = false;
            ThemeVariables.DrawActionGroupShadow = true;
            Assert.Equal(Color.FromArgb(252, 253, 254), theme.GetColorTypeSettingsByType(ColorType.Default).ActionBackgroundColor);
            ThemeVariables.ActionDrawColoredBackground = true;
            Assert.Equal(Color.FromArgb(242, 245, 252), theme.GetColorTypeSettingsByType(ColorType.Default).ActionBackgroundColor);
            Assert.Same(theme.GetColorTypeSettingsByType(ColorType.Default), theme.GetColorTypeSettingsByType((ColorType)99));
            Assert.True(ThemeVariables.DrawActionGroupShadow);

            ThemeVariables.ActionDrawColoredBackground = false;
            theme = Pick(DiagramThemeType.Classic, false);
            ThemeVariables.ActionDrawColoredBackground = false;
            ThemeVariables.DrawActionGroupShadow = true;
            Assert.True(ThemeVariables.ActionDrawColoredBackground);
            Assert.False(ThemeVariables.DrawActionGroupShadow);
            Assert.Equal(Color.FromArgb(173, 225, 187), theme.GetColorTypeSettingsByType(ColorType.Green).GroupBackgroundColor);

            theme = Pick(DiagramThemeType.Modern1, false);
            Assert.False(ThemeVariables.ActionDrawColoredBackground);
            Assert.Equal(Color.FromArgb(252, 253, 254), theme.GetColorTypeSettingsByType(ColorType.Default).ActionBackgroundColor);
        }

        [Fact]
        public void ThemesAnswerNoteAndLogColours()
        {
            ADiagramTheme theme = Pick(DiagramThemeType.Modern2, true);
            Assert.Equal(Color.FromArgb(235, 90, 70), theme.GetNoteColorTypeSettingsByType(NoteColorType.Red).BackgroundColor);
            Assert.Same(theme.NoteOrangeColorSettings, theme.GetNoteColorTypeSettingsByType((NoteColorType)99));
            Assert.Equal(Color.FromArgb(110, 230, 210), theme.ActionTheme.GetLogColor(LogColor.Turquoise));
            Assert.Equal(Color.FromArgb(110, 230, 210), theme.ActionTheme.GetLogColor("Turquoise"));
            Assert.Equal(Color.Empty, theme.ActionTheme.GetLogColor("turquoise"));
        }

        [Fact]
        public void ThemesAnswerIconLookUps()
        {
            SvgIconSettings svg = Pick(DiagramThemeType.Modern1, false).EachActionsTheme.GetIconSettings("action|Profile|Load");
            Assert.NotNull(svg.SvgIcon);
            Assert.NotSame(svg.SvgIcon, svg.GetColoredSvgIcon());
            using (Image image = svg.ConvertColoredSvgToImage(new Size(16, 16)))
                Assert.Equal(new Size(16, 16), image.Size);
            Assert.Null(svg.GetColoredTextIcon(SystemFonts.DefaultFont, new Size(16, 16)));
            Assert.Null(Pick(DiagramThemeType.Modern1, false).EachActionsTheme.GetIconSettings("action|No|Such"));

            SvgIconSettings letter = Pick(DiagramThemeType.Letter, false).EachActionsTheme.GetIconSettings("action|Profile|Load");
            Assert.Equal("P", letter.TextIcon);
            using (Font font = new Font(FontFamily.GenericSansSerif, 24, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Bitmap image = (Bitmap)letter.GetColoredTextIcon(font, new Size(32, 32)))
            {
                int inColour = 0;
                for (int x = 0; x < 32; x++)
                    for (int y = 0; y < 32; y++)
                        if (image.GetPixel(x, y).ToArgb() == letter.IconColor.ToArgb())
                            inColour++;
                Assert.True(inColour > 20, inColour + " pixels in the icon colour");
                Assert.Equal(0, image.GetPixel(0, 0).A);
            }
        }

        [Fact]
        public void SkinInitBuildsThePaletteOfTheMode()
        {
            ThemeVariables.IsDarkMode = true;
            ZenvalorSkin.Init();
            Skin common = CommonSkins.GetSkin(UserLookAndFeel.Default);
            Assert.Equal("ZenvalorPalette", UserLookAndFeel.Default.ActiveSvgPaletteName);
            Assert.Equal(Color.FromArgb(50, 50, 55), BarSkins.GetSkin(UserLookAndFeel.Default)[BarSkins.SkinBar].Color.BackColor);
            Assert.Equal(Color.FromArgb(220, 220, 220), common[CommonSkins.SkinLabel].Color.ForeColor);
            Assert.Equal(Color.FromArgb(64, 60, 60, 65), GridSkins.GetSkin(UserLookAndFeel.Default)[GridSkins.SkinGridEvenRow].Color.BackColor);
            Assert.Equal(Color.FromArgb(110, 110, 115), common.SvgPalettes[DevExpress.Utils.Drawing.ObjectState.Disabled].Colors[0].Value);
        }
    }
}
