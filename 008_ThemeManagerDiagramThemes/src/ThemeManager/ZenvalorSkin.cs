/*
 * Customizes the built-in Bezier skin and then activates it with a custom SVG palette. Init gets
 * the common, bar, docking, ribbon, editors, form and grid parts of that skin from one provider
 * and registers a ZenvalorPalette under the name "ZenvalorPalette". It then passes each part to a
 * private extension method. Each method either copies fixed colors out of the palette into skin
 * elements or points SVG palette entries at named skin colors through SkinColorId. SetSkinStyle
 * runs last, after every edit, and selects the skin by name together with the registered palette.
 */
using System;
using System.Drawing;
using System.Linq;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Helpers;

namespace ThemeManager
{
    /// <summary>
    /// Only Init is public; every helper is a private extension method on Skin, so only code inside
    /// this class can call the helpers.
    /// </summary>
    public static class ZenvalorSkin
    {
        /// <summary>
        /// Init carries no guard, so a second call registers another palette under the next free
        /// index, adds the disabled colors again and reapplies every edit.
        /// </summary>
        public static void Init()
        {
            // All seven skin parts below come from this one provider, so every edit targets
            // elements of the Bezier skin.
            IconSetImageLoader.SkinProvider provider = new IconSetImageLoader.SkinProvider((string)SkinStyle.Bezier);

            Skin commonSkin = CommonSkins.GetSkin(provider);
            Skin barSkins = BarSkins.GetSkin(provider);
            Skin dockingSkins = DockingSkins.GetSkin(provider);
            Skin ribbonSkins = RibbonSkins.GetSkin(provider);
            Skin editorsSkins = EditorsSkins.GetSkin(provider);
            Skin formSkin = FormSkins.GetSkin(provider);
            Skin gridSkin = GridSkins.GetSkin(provider);
            // One palette instance is both registered with the common skin and read by the helpers
            // for entries such as Brush High, Paint, Key Brush Light, Grid Even Row and Grid
            // Lines. The helpers that index the palette by name depend on those entries existing.
            ZenvalorPalette paletteZamena = new ZenvalorPalette();

            // The key index is taken from the current count, so the palette is appended after the
            // existing custom palettes. The name "ZenvalorPalette" is how SetSkinStyle finds it at
            // the end of Init.
            commonSkin.CustomSvgPalettes.Add(new SvgPaletteKey(commonSkin.CustomSvgPalettes.Count, "ZenvalorPalette"), paletteZamena);

            // Runs first among the edits; it touches only the disabled-state palette, so its
            // position relative to the other helpers does not change their results.
            commonSkin.SetDisabledColors();

            //Labels
            commonSkin.SetLabelColors(paletteZamena);

            //Scroll
            commonSkin.SetScrollColors();

            //PopupMenu
            barSkins.SetPopupMenuCheckColors();

            //BarColors
            barSkins.SetBarColors(paletteZamena);

            //FormColors
            formSkin.SetFormColors(paletteZamena);

            //GridColors
            gridSkin.SetGridColors(paletteZamena);

            //RibbonColors
            ribbonSkins.SetRibbonColors(paletteZamena);

            //DocMDITabHeaderColors
            dockingSkins.SetDocumentTabHeaderColors();

            //DockTabHeaderColors
            dockingSkins.SetDockTabHeaderColors();

            //DockWindowColors
            dockingSkins.SetDockWindowColors();

            //TrackBarColors
            editorsSkins.SetTrackBarColors();

            // Must stay after all edits so the skin is applied with the changed elements. The
            // palette name passed here matches the one used in the key registered above.
            UserLookAndFeel.Default.SetSkinStyle(commonSkin.Name, "ZenvalorPalette");
        }
        
        /// <summary>
        /// Appends one color per icon name to the disabled-state SVG palette, without replacing
        /// what is already there. The light or dark variant is chosen once per entry, when this
        /// runs, from ThemeVariables.IsDarkMode. Changing the mode afterwards does not swap these
        /// entries unless the method runs again.
        /// </summary>
        private static void SetDisabledColors(this Skin commonSkin)
        {
            // Local helper that keeps each call to one light/dark pair; only the chosen SvgColor
            // of each pair is added, and the other is discarded.
            void addColor(SvgColor light, SvgColor dark) => commonSkin.SvgPalettes[ObjectState.Disabled].Colors.Add(ThemeVariables.IsDarkMode ? dark : light);
            
            // Light variants hold Color.Empty plus a second name, Paint here and Gray below,
            // instead of an RGB value. Dark variants mostly hold fixed grays, such as (110, 110,
            // 115) for iWhite and (75, 75, 80) for the rest.
            addColor(new SvgColor("iWhite", Color.Empty, "Paint"),
                        new SvgColor("iWhite", Color.FromArgb(110, 110, 115)));
            addColor(new SvgColor("iBegin", Color.Empty, "Gray"),
                        new SvgColor("iBegin", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iNext", Color.Empty, "Gray"),
                        new SvgColor("iNext", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iProfile", Color.Empty, "Gray"),
                        new SvgColor("iProfile", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iRecord", Color.Empty, "Gray"),
                        new SvgColor("iRecord", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iRedo", Color.Empty, "Gray"),
                        new SvgColor("iRedo", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iStop", Color.Empty, "Gray"),
                        new SvgColor("iStop", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iToEnd", Color.Empty, "Gray"),
                        new SvgColor("iToEnd", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iUndo", Color.Empty, "Gray"),
                        new SvgColor("iUndo", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iDelayUpdate", Color.Empty, "Gray"),
                        new SvgColor("iDelayUpdate", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iShowBrowser", Color.Empty, "Gray"),
                        new SvgColor("iShowBrowser", Color.FromArgb(75, 75, 80)));
            // iIconsGray is the only pair whose dark variant also holds a name, Key Brush Light,
            // instead of a fixed RGB value.
            addColor(new SvgColor("iIconsGray", Color.Empty, "Gray"),
                        new SvgColor("iIconsGray", Color.Empty, "Key Brush Light"));
            addColor(new SvgColor("iProxyChecker", Color.Empty, "Gray"),
                        new SvgColor("iProxyChecker", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iCaptcha", Color.Empty, "Gray"),
                        new SvgColor("iCaptcha", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iScheduler", Color.Empty, "Gray"),
                        new SvgColor("iScheduler", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iAddTask", Color.Empty, "Gray"),
                        new SvgColor("iAddTask", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iAdd", Color.Empty, "Gray"),
                        new SvgColor("iAdd", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iInstancePreview", Color.Empty, "Gray"),
                        new SvgColor("iInstancePreview", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iShowInstance", Color.Empty, "Gray"),
                        new SvgColor("iShowInstance", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iStart", Color.Empty, "Gray"),
                        new SvgColor("iStart", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iStop", Color.Empty, "Gray"),
                        new SvgColor("iStop", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iDelete", Color.Empty, "Gray"),
                        new SvgColor("iDelete", Color.FromArgb(75, 75, 80)));
            addColor(new SvgColor("iBuyFull", Color.Empty, "Gray"),
                        new SvgColor("iBuyFull", Color.FromArgb(75, 75, 80)));
        }

        /// <summary>
        /// Sets the label fore color to the Value of the first palette color named Brush High. The
        /// lookup is a linear search by exact, case-sensitive name.
        /// </summary>
        private static void SetLabelColors(this Skin commonSkin, SvgPalette zenvalorPalette) => commonSkin[CommonSkins.SkinLabel].Color.ForeColor = zenvalorPalette.Colors.FirstOrDefault(svgColor => svgColor.Name == "Brush High").Value;

        /// <summary>
        /// Gives the scroll shafts an extra palette and rebinds the thumbs and buttons to named
        /// skin colors. Thumb states and button states are each addressed by the position of their
        /// palette.
        /// </summary>
        private static void SetScrollColors(this Skin skin)
        {
            SvgPalette scrollShaftShaftPalette = new SvgPalette();
            // SkinColorId binds this entry to the skin color ScrollShaft; the light gray (240,
            // 240, 240) is the fixed value stored with it.
            scrollShaftShaftPalette.Colors.Add(new SvgColor("Paint", Color.FromArgb(240, 240, 240)) { SkinColorId = "ScrollShaft" });
            // The key index comes from the current count, so the palette is appended after the
            // shaft's existing palettes. For example, with three existing palettes it gets index
            // 3.
            skin[CommonSkins.SkinScrollShaft].Image.SvgPalettes.Add(new SvgPaletteKey(skin[CommonSkins.SkinScrollShaft].Image.SvgPalettes.Count, "ZenvalorPalette"), scrollShaftShaftPalette);
            // The vertical shaft gets the same SvgPalette object, so a later change to it shows on
            // both shafts.
            skin[CommonSkins.SkinScrollShaftVert].Image.SvgPalettes.Add(new SvgPaletteKey(skin[CommonSkins.SkinScrollShaftVert].Image.SvgPalettes.Count, "ZenvalorPalette"), scrollShaftShaftPalette);

            // Palettes 0, 1 and 2 of the horizontal thumb are bound to the normal, hover and
            // pressed thumb colors. The same mapping follows for the vertical thumb.
            skin[CommonSkins.SkinScrollButtonThumb].Image.SvgPalettes[0].Colors[0].SkinColorId = "ScrollThumb";
            skin[CommonSkins.SkinScrollButtonThumb].Image.SvgPalettes[1].Colors[0].SkinColorId = "ScrollThumbHover";
            skin[CommonSkins.SkinScrollButtonThumb].Image.SvgPalettes[2].Colors[0].SkinColorId = "ScrollThumbPressed";

            skin[CommonSkins.SkinScrollButtonThumbVert].Image.SvgPalettes[0].Colors[0].SkinColorId = "ScrollThumb";
            skin[CommonSkins.SkinScrollButtonThumbVert].Image.SvgPalettes[1].Colors[0].SkinColorId = "ScrollThumbHover";
            skin[CommonSkins.SkinScrollButtonThumbVert].Image.SvgPalettes[2].Colors[0].SkinColorId = "ScrollThumbPressed";

            // One palette object is registered under four keys below, so all four share its
            // ScrollButton binding.
            SvgPalette ScrollButtonHoveredPalette = new SvgPalette();
            ScrollButtonHoveredPalette.Colors.Add(new SvgColor("Paint", Color.FromArgb(240, 240, 240)) { SkinColorId = "ScrollButton" });

            // Unlike the shaft, this key uses a fixed index, 0. The two lines after it rebind
            // entries 1 and 2 to the hover and pressed colors.
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes.Add(new SvgPaletteKey(0, "ZenvalorPalette"), ScrollButtonHoveredPalette);
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes[1].Colors[0].SkinColorId = "ScrollButtonHover";
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes[2].Colors[0].SkinColorId = "ScrollButtonPressed";

            // The same step repeats in strides of four: key 4 with entries 5 and 6, then key 8
            // with 9 and 10, then key 12 with 13 and 14. Each indexed entry must exist in the
            // button image, or the indexer fails.
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes.Add(new SvgPaletteKey(4, "ZenvalorPalette"), ScrollButtonHoveredPalette);
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes[5].Colors[0].SkinColorId = "ScrollButtonHover";
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes[6].Colors[0].SkinColorId = "ScrollButtonPressed";

            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes.Add(new SvgPaletteKey(8, "ZenvalorPalette"), ScrollButtonHoveredPalette);
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes[9].Colors[0].SkinColorId = "ScrollButtonHover";
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes[10].Colors[0].SkinColorId = "ScrollButtonPressed";

            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes.Add(new SvgPaletteKey(12, "ZenvalorPalette"), ScrollButtonHoveredPalette);
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes[13].Colors[0].SkinColorId = "ScrollButtonHover";
            skin[CommonSkins.SkinScrollButton].Image.SvgPalettes[14].Colors[0].SkinColorId = "ScrollButtonPressed";
        }

        /// <summary>
        /// The popup menu check glyph is cast to SkinImage to reach its palettes. The first color
        /// of its first palette is bound to Accent Brush, and First throws if that palette has no
        /// colors.
        /// </summary>
        private static void SetPopupMenuCheckColors(this Skin barSkins) => ((SkinImage)barSkins[BarSkins.SkinPopupMenuCheck].Glyph).SvgPalettes[0].Colors.First().SkinColorId = "Accent Brush";
        
        /// <summary>
        /// Copies the palette's Paint value as a fixed back color; unlike a SkinColorId binding,
        /// this does not follow later changes to the palette.
        /// </summary>
        private static void SetBarColors(this Skin barSkins, SvgPalette zenvalorPalette) => barSkins[BarSkins.SkinBar].Color.BackColor = zenvalorPalette["Paint"].Value;
        
        /// <summary>
        /// Stores Key Brush Light under the form skin color key InactiveColor.
        /// </summary>
        private static void SetFormColors(this Skin formSkin, SvgPalette zenvalorPalette) => formSkin.Colors["InactiveColor"] = zenvalorPalette["Key Brush Light"].Value;
        
        private static void SetGridColors(this Skin gridSkin, SvgPalette zenvalorPalette)
        {
            // Keeps the RGB of Grid Even Row but sets alpha to 64 of 255, about 25% opaque. For
            // example, (200, 200, 200) becomes (64, 200, 200, 200).
            gridSkin[GridSkins.SkinGridEvenRow].Color.BackColor = Color.FromArgb(64, zenvalorPalette["Grid Even Row"].Value);
            gridSkin[GridSkins.SkinGridLine].Color.BackColor = zenvalorPalette["Grid Lines"].Value;

            // The row indicator's first color is bound by name to Grid Lines, so it matches the
            // grid line color set just above.
            gridSkin[GridSkins.SkinIndicator].Image.SvgPalettes[0].Colors[0].SkinColorId = "Grid Lines";
        }

        /// <summary>
        /// Binds the ribbon tab panels and header pages to Paint, and copies the palette's Paint
        /// value into the status bar, backstage left pane and application button container.
        /// </summary>
        private static void SetRibbonColors(this Skin ribbonSkins, SvgPalette zenvalorPalette)
        {
            ribbonSkins[RibbonSkins.SkinTabPanel].Image.SvgPalettes[0].Colors[0].SkinColorId = "Paint";
            // Only palettes 3 and 4 of the header page are rebound; palettes 0 to 2 keep the
            // skin's own bindings.
            ribbonSkins[RibbonSkins.SkinTabHeaderPage].Image.SvgPalettes[3].Colors[0].SkinColorId = "Paint";
            ribbonSkins[RibbonSkins.SkinTabHeaderPage].Image.SvgPalettes[4].Colors[0].SkinColorId = "Paint";

            ribbonSkins[RibbonSkins.SkinContextTabPanel].Image.SvgPalettes[0].Colors[0].SkinColorId = "Paint";
            ribbonSkins[RibbonSkins.SkinContextTabHeaderPageMask].Image.SvgPalettes[3].Colors[0].SkinColorId = "Paint";
            ribbonSkins[RibbonSkins.SkinContextTabHeaderPageMask].Image.SvgPalettes[4].Colors[0].SkinColorId = "Paint";

            // BackColor and SolidImageCenterColor both get Paint, so the solid center and the
            // background of the status bar show the same color.
            ribbonSkins[RibbonSkins.SkinStatusBarFormBackground].Color.BackColor = zenvalorPalette["Paint"].Value;
            ribbonSkins[RibbonSkins.SkinStatusBarFormBackground].Color.SolidImageCenterColor = zenvalorPalette["Paint"].Value;
            ribbonSkins[RibbonSkins.SkinStatusBarBackground].Color.BackColor = zenvalorPalette["Paint"].Value;
            ribbonSkins[RibbonSkins.SkinStatusBarBackground].Color.SolidImageCenterColor = zenvalorPalette["Paint"].Value;

            ribbonSkins[RibbonSkins.SkinBackstageViewControlLeftPane].Color.BackColor = zenvalorPalette["Paint"].Value;
            ribbonSkins[RibbonSkins.SkinApplicationButtonContainerControl].Color.BackColor = zenvalorPalette["Paint"].Value;
        }

        /// <summary>
        /// Rebinds the document group tab header across its five state palettes (0 to 4) and the
        /// tab pane's border entry, and turns off bold captions.
        /// </summary>
        private static void SetDocumentTabHeaderColors(this Skin dockingSkins)
        {
            SkinElement elTabHeader = dockingSkins[DockingSkins.SkinDocumentGroupTabHeader];
            elTabHeader.Color.FontBold = false;
            elTabHeader.Image.SvgPalettes[0].Colors[0].SkinColorId = "Brush Major";
            // Palette 0 gets a new second color bound to Paint Shadow, giving it the two-color
            // layout that palettes 1, 2 and 4 are indexed with below. Palette 3 gets the same
            // addition.
            elTabHeader.Image.SvgPalettes[0].Colors.Add(new SvgColor("Paint", Color.Empty) { SkinColorId = "Paint Shadow" });
            elTabHeader.Image.SvgPalettes[1].Colors[0].SkinColorId = "Accent Paint Light";
            elTabHeader.Image.SvgPalettes[1].Colors[1].SkinColorId = "Brush Major";
            elTabHeader.Image.SvgPalettes[2].Colors[0].SkinColorId = "DiagramBackColor";
            elTabHeader.Image.SvgPalettes[2].Colors[1].SkinColorId = "Brush Major";
            // Opacity 1 makes the Brush Major entry fully opaque for this state.
            elTabHeader.Image.SvgPalettes[2].Colors[1].Opacity = 1;
            elTabHeader.Image.SvgPalettes[3].Colors[0].SkinColorId = "Brush Major";
            elTabHeader.Image.SvgPalettes[3].Colors.Add(new SvgColor("Paint", Color.Empty) { SkinColorId = "Paint Shadow" });
            elTabHeader.Image.SvgPalettes[4].Colors[0].SkinColorId = "DiagramBackColor";
            elTabHeader.Image.SvgPalettes[4].Colors[1].SkinColorId = "Brush Major";
            SkinElement elTabPane = dockingSkins[DockingSkins.SkinDocumentGroupTabPane];
            // Colors[2] of both pane palettes must exist; the indexer fails on a pane image with
            // fewer colors.
            elTabPane.Image.SvgPalettes[0].Colors[2].SkinColorId = "Brush Major";
            elTabPane.Image.SvgPalettes[1].Colors[2].SkinColorId = "Brush Major";
        }

        /// <summary>
        /// Binds the first color of each of the five dock tab header palettes. Palettes 0 and 1 get
        /// Accent Paint Light, 2 and 3 get Blue, and 4 gets Paint.
        /// </summary>
        private static void SetDockTabHeaderColors(this Skin dockingSkins)
        {
            SkinElement elTabHeader = dockingSkins[DockingSkins.SkinTabHeader];
            elTabHeader.Image.SvgPalettes[0].Colors[0].SkinColorId = "Accent Paint Light";
            elTabHeader.Image.SvgPalettes[1].Colors[0].SkinColorId = "Accent Paint Light";
            elTabHeader.Image.SvgPalettes[2].Colors[0].SkinColorId = "Blue";
            elTabHeader.Image.SvgPalettes[3].Colors[0].SkinColorId = "Blue";
            elTabHeader.Image.SvgPalettes[4].Colors[0].SkinColorId = "Paint";
        }

        /// <summary>
        /// Palette 0 of the dock window gets the active panel colors and palette 1 the inactive
        /// ones. In both, entry 2 becomes a fully opaque Brush Major.
        /// </summary>
        private static void SetDockWindowColors(this Skin dockingSkins)
        {
            SkinElement el = dockingSkins[DockingSkins.SkinDockWindow];
            el.Color.FontBold = false;
            el.Image.SvgPalettes[0].Colors[1].SkinColorId = "Dock Panel Active";
            el.Image.SvgPalettes[0].Colors[2].SkinColorId = "Brush Major";
            el.Image.SvgPalettes[0].Colors[2].Opacity = 1;
            el.Image.SvgPalettes[0].Colors[3].SkinColorId = "Dock Panel Active";
            el.Image.SvgPalettes[1].Colors[1].SkinColorId = "Dock Panel Inactive";
            el.Image.SvgPalettes[1].Colors[2].SkinColorId = "Brush Major";
            el.Image.SvgPalettes[1].Colors[2].Opacity = 1;
            el.Image.SvgPalettes[1].Colors[3].SkinColorId = "Dock Panel Inactive";
            // Only entry 4 of the border's first palette is rebound, so the palette needs at least
            // five colors.
            SkinElement elBorder = dockingSkins[DockingSkins.SkinDockWindowBorder];
            elBorder.Image.SvgPalettes[0].Colors[4].SkinColorId = "Brush Major";
        }

        /// <summary>
        /// Five thumb or zoom-button elements get the same pattern: Colors[1] in palettes 0 to 2 is
        /// bound to Key Brush, and in palette 3 to Key Brush Light.
        /// </summary>
        private static void SetTrackBarColors(this Skin editorsSkins)
        {
            editorsSkins[EditorsSkins.SkinTrackBarThumb].Image.SvgPalettes[0].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinTrackBarThumb].Image.SvgPalettes[1].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinTrackBarThumb].Image.SvgPalettes[2].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinTrackBarThumb].Image.SvgPalettes[3].Colors[1].SkinColorId = "Key Brush Light";
            editorsSkins[EditorsSkins.SkinRangeTrackBarLeftThumb].Image.SvgPalettes[0].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinRangeTrackBarLeftThumb].Image.SvgPalettes[1].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinRangeTrackBarLeftThumb].Image.SvgPalettes[2].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinRangeTrackBarLeftThumb].Image.SvgPalettes[3].Colors[1].SkinColorId = "Key Brush Light";
            editorsSkins[EditorsSkins.SkinRangeTrackBarRightThumb].Image.SvgPalettes[0].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinRangeTrackBarRightThumb].Image.SvgPalettes[1].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinRangeTrackBarRightThumb].Image.SvgPalettes[2].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinRangeTrackBarRightThumb].Image.SvgPalettes[3].Colors[1].SkinColorId = "Key Brush Light";
            editorsSkins[EditorsSkins.SkinZoomTrackBarZoomInButton].Image.SvgPalettes[0].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinZoomTrackBarZoomInButton].Image.SvgPalettes[1].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinZoomTrackBarZoomInButton].Image.SvgPalettes[2].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinZoomTrackBarZoomInButton].Image.SvgPalettes[3].Colors[1].SkinColorId = "Key Brush Light";
            editorsSkins[EditorsSkins.SkinZoomTrackBarZoomOutButton].Image.SvgPalettes[0].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinZoomTrackBarZoomOutButton].Image.SvgPalettes[1].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinZoomTrackBarZoomOutButton].Image.SvgPalettes[2].Colors[1].SkinColorId = "Key Brush";
            editorsSkins[EditorsSkins.SkinZoomTrackBarZoomOutButton].Image.SvgPalettes[3].Colors[1].SkinColorId = "Key Brush Light";
            // The plain track gets only palettes 1 and 3 rebound, both to Key Brush Light;
            // palettes 0 and 2 keep the skin's bindings.
            editorsSkins[EditorsSkins.SkinTrackBarTrack].Image.SvgPalettes[1].Colors[1].SkinColorId = "Key Brush Light";
            editorsSkins[EditorsSkins.SkinTrackBarTrack].Image.SvgPalettes[3].Colors[1].SkinColorId = "Key Brush Light";
        }
    }
}
