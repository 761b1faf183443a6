/*
 * Holds a fixed light-theme palette for the diagram. It has a list of icon descriptions keyed by
 * pipe-separated tags, and one ActionSettings object per action kind. Each ActionSettings gives a
 * colour category, an icon fill, an optional border, a connector line colour and the text drawn in
 * the icon. Every value is built once in a property or field initializer, so a reader gets the
 * same objects for the life of a theme instance. Two looks recur: a filled icon with white bold
 * Tahoma text, and an outlined icon with a near-white fill, a width-2 border and text in the
 * border colour. Grouped actions keep their variants in AdditionalActionSettings instead of in
 * separate properties.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using ThemeManager.DiagramThemes;
using DevExpress.Utils.Svg;
using System;

namespace ThemeManager.DiagramThemes

{
    /// <summary>
    /// Theme subclass in which every member is a literal value. It overrides the base type's icon
    /// list and per-action settings with fixed colours and fonts, and adds six private static
    /// colour presets. It has no methods and no state that changes after construction, so restyling
    /// an action means editing the matching initializer below. Being internal, it is visible only
    /// inside its own assembly.
    /// </summary>
    internal class EATLetterLightTheme : AEachActionsLightTheme
    {
        /// <summary>
        /// Read-only icon list, built once per instance from an inline array. The
        /// ReadOnlyCollection wrapper blocks adding, removing or replacing entries through this
        /// property, and nothing else holds the array, so the list keeps its length. Entries take
        /// one of three shapes: a short TextIcon with an IconColor; an embedded SvgIcon with
        /// UseColorForSvg false; or an SvgIcon with UseColorForSvg true plus an IconColor. The
        /// StickyNote entry sets an SvgIcon and an IconColor but leaves UseColorForSvg unset. Each
        /// TagForSearch string occurs exactly once in the list.
        /// </summary>
        public override ReadOnlyCollection<SvgIconSettings> IconsSettings { get; } =
            new ReadOnlyCollection<SvgIconSettings>(new SvgIconSettings[]
        {
            new SvgIconSettings()
            {
                // TagForSearch is a pipe-separated key. Tags starting with action have three parts
                // (prefix, group, subtype) and use None when there is no subtype, as in
                // action|File|None. Tags starting with block have two parts (block|List) or three
                // ending in None (block|BotUI|None). Text icons are one to three characters, such
                // as P, Ai or Ftp, and several tags share a letter: F is used for both File and
                // Directory, so only colour tells those two apart. FromArgb with three arguments
                // gives full opacity (alpha 255).
                TagForSearch = "action|Profile|Load",
                TextIcon = "P",
                IconColor = Color.FromArgb(115, 170, 150)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|File|None",
                TextIcon = "F",
                IconColor = Color.FromArgb(60, 190, 120)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Sms|None",
                TextIcon = "S",
                IconColor = Color.FromArgb(120, 200, 80)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Directory|None",
                TextIcon = "F",
                IconColor = Color.FromArgb(160, 190, 90)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Db|Query",
                TextIcon = "D",
                IconColor = Color.FromArgb(130, 170, 120)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Random|None",
                TextIcon = "R",
                IconColor = Color.FromArgb(60, 180, 190)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|TextProcessing|None",
                TextIcon = "T",
                IconColor = Color.FromArgb(60, 170, 140)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|JsonXml|None",
                TextIcon = "J",
                IconColor = Color.FromArgb(80, 200, 110)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|ImageProcessing|None",
                TextIcon = "E",
                IconColor = Color.FromArgb(20, 190, 160)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|VariableOperations|None",
                TextIcon = "V",
                IconColor = Color.FromArgb(100, 200, 60)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Spintax|WordAi",
                TextIcon = "Ai",
                IconColor = Color.FromArgb(160, 180, 100)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|ContentAnalysis|ArticleExtraction",
                TextIcon = "A",
                IconColor = Color.FromArgb(90, 170, 160)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|ContentAnalysis|ContextRecognition",
                TextIcon = "C",
                IconColor = Color.FromArgb(90, 170, 160)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|List|None",
                TextIcon = "L",
                IconColor = Color.FromArgb(60, 140, 230)
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|List",
                SvgIcon = Properties.Resources.DefaultStaticBlockList,
                UseColorForSvg = false
            },



            new SvgIconSettings()
            {
                TagForSearch = "action|Table|GetSell",
                TextIcon = "T",
                IconColor = Color.FromArgb(40, 170, 140)
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|Table",
                SvgIcon = Properties.Resources.DefaultStaticBlockTable,
                UseColorForSvg = false
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|GoogleSpreadsheet",
                SvgIcon = Properties.Resources.ClassicStaticBlockGoogleSpreadsheet,
                UseColorForSvg = false
            },



            new SvgIconSettings()
            {
                TagForSearch = "action|WebBrowser|WB_SETTINGS_NONE",
                TextIcon = "B",
                IconColor = Color.FromArgb(130, 140, 160)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|WebBrowser|WB_TAB_NONE",
                TextIcon = "T",
                IconColor = Color.FromArgb(65, 160, 250)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|WebBrowser|WB_COOKIES_NONE",
                TextIcon = "C",
                IconColor = Color.FromArgb(230, 150, 50)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|WebBrowser|WB_EXTENSIONS_NONE",
                TextIcon = "E",
                IconColor = Color.FromArgb(230, 150, 50)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|ZbIntegration|ZB_INTEGRATION_NONE",
                TextIcon = "Z",
                IconColor = Color.FromArgb(0, 160, 255)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|WebBrowser|CMD_NAVIGATE",
                TextIcon = "N",
                IconColor = Color.FromArgb(30, 175, 245)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|WebBrowser|CMD_DOM_HTML",
                TextIcon = "H",
                IconColor = Color.FromArgb(50, 135, 235)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|SetAttribute",
                TextIcon = "S",
                IconColor = Color.FromArgb(85, 135, 225)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|GetAttribute",
                TextIcon = "G",
                IconColor = Color.FromArgb(110, 140, 220)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|RiseEvent",
                TextIcon = "E",
                IconColor = Color.FromArgb(140, 120, 230)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|Recognize",
                TextIcon = "C",
                IconColor = Color.FromArgb(95, 145, 195)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|SolveReCaptcha2",
                TextIcon = "Re",
                IconColor = Color.FromArgb(110, 140, 250)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|SolveHCaptcha",
                TextIcon = "h",
                IconColor = Color.FromArgb(55, 180, 215)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|WebBrowser|CMD_NAVIGATIONTIMEOUT",
                TextIcon = "T",
                IconColor = Color.FromArgb(65, 160, 250)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|ParsePage",
                TextIcon = "P",
                IconColor = Color.FromArgb(70, 185, 230)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|TouchEvent",
                TextIcon = "To",
                IconColor = Color.FromArgb(140, 120, 230)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|SwipeEvent",
                TextIcon = "S",
                IconColor = Color.FromArgb(140, 120, 230)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTMLElement|CheckText",
                TextIcon = "Ch",
                IconColor = Color.FromArgb(50, 135, 235)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Logic|If",
                TextIcon = "Is",
                IconColor = Color.FromArgb(245, 105, 145)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Logic|Switch",
                TextIcon = "Sc",
                IconColor = Color.FromArgb(230, 80, 80)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Logic|Alert",
                TextIcon = "I",
                IconColor = Color.FromArgb(240, 120, 115)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Logic|Pause",
                TextIcon = "P",
                IconColor = Color.FromArgb(240, 105, 70)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|WebBrowser|CMD_WAITFORUSERACTION",
                TextIcon = "W",
                IconColor = Color.FromArgb(245, 95, 135)
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|BadEnd",
                TextIcon = "Be",
                IconColor = Color.FromArgb(230, 80, 80)
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|GoodEnd",
                TextIcon = "Ge",
                IconColor = Color.FromArgb(30, 170, 140)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Mail|Receive",
                TextIcon = "@",
                IconColor = Color.FromArgb(245, 170, 30)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Mail|Send",
                TextIcon = "@",
                IconColor = Color.FromArgb(245, 170, 30)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Emulation|MouseClick",
                TextIcon = "M",
                IconColor = Color.FromArgb(220, 115, 145)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Emulation|KeyBoard",
                TextIcon = "K",
                IconColor = Color.FromArgb(220, 115, 145)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Emulation|PageviewSimulation",
                TextIcon = "PS",
                IconColor = Color.FromArgb(220, 115, 145)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|ProxyChecker|GetProxy",
                TextIcon = "P",
                IconColor = Color.FromArgb(200, 140, 100)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTTP|Get",
                TextIcon = "G",
                IconColor = Color.FromArgb(245, 130, 40)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTTP|Post",
                TextIcon = "P",
                IconColor = Color.FromArgb(228, 145, 50)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|HTTP|Put",
                TextIcon = "P",
                IconColor = Color.FromArgb(230, 165, 30)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|FTPFile|Download",
                TextIcon = "Ftp",
                IconColor = Color.FromArgb(200, 160, 65)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|FTPDirectory|Download",
                TextIcon = "Ftp",
                IconColor = Color.FromArgb(225, 180, 50)
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|FtpConnection",
                SvgIcon = Properties.Resources.DefaultStaticBlockFtpConnection,
                UseColorForSvg = true,
                IconColor = Color.FromArgb(100, 110, 130),
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|Project|ProjectInProject",
                TextIcon = "Pp",
                IconColor = Color.FromArgb(130, 185, 145)
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|StickyNote",
                SvgIcon = Properties.Resources.Modern2NoteSvg,
                IconColor = Color.FromArgb(240, 110, 20)
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|BotUI|None",
                SvgIcon = Properties.Resources.DefaultStaticBlockBotUI,
                UseColorForSvg = false
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|Protection",
                SvgIcon = Properties.Resources.DefaultStaticBlockProtection,
                UseColorForSvg = true,
                IconColor = Color.FromArgb(100, 110, 130),
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|InputSettings|None",
                SvgIcon = Properties.Resources.DefaultStaticBlockInputSettings,
                UseColorForSvg = true,
                IconColor = Color.FromArgb(100, 110, 130),
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|OwnCode|JavaScript",
                TextIcon = "Js",
                IconColor = Color.FromArgb(225, 110, 110)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|OwnCode|LaunchProgram",
                TextIcon = "P",
                IconColor = Color.FromArgb(235, 110, 90)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|OwnCode|CSharp",
                TextIcon = "C#",
                IconColor = Color.FromArgb(235, 85, 85)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|OwnCode|VisualStudioProject",
                TextIcon = "VS",
                IconColor = Color.FromArgb(235, 85, 85)
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|GACReferences|None",
                SvgIcon = Properties.Resources.DefaultStaticBlockGACReferences,
                UseColorForSvg = true,
                IconColor = Color.FromArgb(100, 110, 130),
            },
            new SvgIconSettings()
            {
                TagForSearch = "block|OwnCodeUsings|None",
                SvgIcon = Properties.Resources.DefaultStaticBlockOwnCodeUsing,
                UseColorForSvg = true,
                IconColor = Color.FromArgb(100, 110, 130),
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|AvdManager|None",
                TextIcon = "A",
                IconColor = Color.FromArgb(53, 186, 155)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|AvdManager|SettingsSubGroup",
                TextIcon = "S",
                IconColor = Color.FromArgb(53, 186, 155)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|DroidUtils|None",
                TextIcon = "U",
                IconColor = Color.FromArgb(53, 186, 155)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|DroidUtils|AppsSubGroup",
                TextIcon = "A",
                IconColor = Color.FromArgb(53, 186, 155)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|CalabashManipulation|GetAttribute",
                TextIcon = "G",
                IconColor = Color.FromArgb(74, 136, 218)
            },new SvgIconSettings()
            {
                TagForSearch = "action|CalabashManipulation|CheckText",
                TextIcon = "Ch",
                IconColor = Color.FromArgb(50, 135, 235)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|CalabashManipulation|SetValue",
                TextIcon = "S",
                IconColor = Color.FromArgb(74, 136, 218)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|CalabashManipulation|RiseEvent",
                TextIcon = "E",
                IconColor = Color.FromArgb(185, 110, 216)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|DroidEmulation|Touch",
                TextIcon = "T",
                IconColor = Color.FromArgb(235, 90, 90)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|DroidEmulation|Swipe",
                TextIcon = "S",
                IconColor = Color.FromArgb(235, 90, 90)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|DroidEmulation|KeyPress",
                TextIcon = "K",
                IconColor = Color.FromArgb(235, 90, 90)
            },
            new SvgIconSettings()
            {
                TagForSearch = "action|DroidFile|None",
                TextIcon = "F",
                IconColor = Color.FromArgb(60, 190, 120)
            }


        });

        public override ActionSettings SettingsActionSettings { get; } = new ActionSettings
        {
            AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new ActionSettings[]
            {
                new ActionSettings
                {
                    // Each variant is a filled gray icon. IconBackgroundColor and LineColor hold
                    // the same colour, no border is configured, and the text is white 17-point
                    // bold Tahoma (the Font constructor's default unit is points). Each variant
                    // builds its own Font instance, as does every ActionSettings in this class, so
                    // no Font object is shared between settings.
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(130, 140, 160),

                    LineColor = Color.FromArgb(130, 140, 160),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "B",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "Ad",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "A",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "C",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "C",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "L",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "I",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "M",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "N",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "S",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "P",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "I",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "T",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Gray,
                    IconBackgroundColor = Color.FromArgb(150, 155, 165),

                    LineColor = Color.FromArgb(150, 155, 165),


                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "Ts",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.White
                    }
                }
            })
        };
        /// <summary>
        /// Outlined look. The fill is near-white (252, 253, 254), the border is switched on with
        /// width 2, and the border, line and letter T all use the blue (65, 160, 250). That is the
        /// same blue as the WB_TAB_NONE text icon. TabSettingsActionSettings uses the same blue and
        /// letter but filled, so fill versus outline is what separates the two tab actions.
        /// </summary>
        public override ActionSettings TabManageActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(65, 160, 250),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(65, 160, 250),
            IconTextSettings = new IconTextSettings()
            {
                Text = "T",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(65, 160, 250)
            }
        };
        /// <summary>
        /// Filled orange look: fill and line are both (230, 150, 50), with a white C, the same
        /// colour as the WB_COOKIES_NONE icon. ShowIconBorder is not set here, so the border keeps
        /// whatever value ActionSettings starts with.
        /// </summary>
        public override ActionSettings CookiesActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(230, 150, 50),
            LineColor = Color.FromArgb(230, 150, 50),
            IconTextSettings = new IconTextSettings()
            {
                Text = "C",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Outlined blue look. The border and line use (60, 140, 230), while the letter E is drawn
        /// in (65, 160, 250), so the frame and the text differ slightly in shade. The
        /// WB_EXTENSIONS_NONE icon in IconsSettings uses orange (230, 150, 50) rather than either
        /// blue.
        /// </summary>
        public override ActionSettings ExtensionsActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(60, 140, 230),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(60, 140, 230),
            IconTextSettings = new IconTextSettings()
            {
                Text = "E",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(65, 160, 250)
            }
        };
        /// <summary>
        /// Sets both a fill and a border. Fill, border and line are all (0, 160, 255), so the
        /// width-2 border blends into the fill; the Z is (250, 250, 250), a near-white. The colour
        /// matches the ZbIntegration icon entry.
        /// </summary>
        public override ActionSettings ZbIntegrationActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(0, 160, 255),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(0, 160, 255),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(0, 160, 255),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Z",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(250, 250, 250)
            }
        };
        /// <summary>
        /// Filled green (90, 170, 160) with a white A. ContextRecognitionActionSettings uses
        /// exactly the same fill and line, so the two content-analysis actions differ only by
        /// letter, as their IconsSettings entries also do.
        /// </summary>
        public override ActionSettings ArticleExtractionActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(90, 170, 160),
            LineColor = Color.FromArgb(90, 170, 160),
            IconTextSettings = new IconTextSettings()
            {
                Text = "A",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same colours as ArticleExtractionActionSettings; only the letter C sets it apart.
        /// Changing the colour of one of these two does not change the other, because each has its
        /// own literal values.
        /// </summary>
        public override ActionSettings ContextRecognitionActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(90, 170, 160),
            LineColor = Color.FromArgb(90, 170, 160),
            IconTextSettings = new IconTextSettings()
            {
                Text = "C",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Outlined green look: near-white fill, width-2 border, and line and letter D all in (130,
        /// 170, 120), the colour of the action|Db|Query icon.
        /// </summary>
        public override ActionSettings DbActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(130, 170, 120),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(130, 170, 120),
            IconTextSettings = new IconTextSettings()
            {
                Text = "D",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(130, 170, 120)
            }
        };
        /// <summary>
        /// Outlined look in (160, 190, 90) with the letter F. FilesActionSettings also shows F, so
        /// the outlined-versus-filled style and the hue are what keep directory and file actions
        /// apart.
        /// </summary>
        public override ActionSettings DirectoriesActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(160, 190, 90),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(160, 190, 90),
            IconTextSettings = new IconTextSettings()
            {
                Text = "F",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(160, 190, 90)
            }
        };
        /// <summary>
        /// Filled look in (60, 190, 120) with a white F. This is the same colour as both the
        /// action|File|None and action|DroidFile|None icon entries.
        /// </summary>
        public override ActionSettings FilesActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(60, 190, 120),
            LineColor = Color.FromArgb(60, 190, 120),
            IconTextSettings = new IconTextSettings()
            {
                Text = "F",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled green (20, 190, 160) for fill and line, which is the colour of the
        /// action|ImageProcessing|None entry in IconsSettings, with a white letter I.
        /// </summary>
        public override ActionSettings ImageProcessingActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(20, 190, 160),
            LineColor = Color.FromArgb(20, 190, 160),
            IconTextSettings = new IconTextSettings()
            {
                Text = "I",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled green (80, 200, 110) with a white J, the same colour as the action|JsonXml|None
        /// icon entry.
        /// </summary>
        public override ActionSettings JsonXmlActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(80, 200, 110),
            LineColor = Color.FromArgb(80, 200, 110),

            IconTextSettings = new IconTextSettings()
            {
                Text = "J",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled green (117, 170, 150) for both fill and line, with a white P. Post, Put, Patch,
        /// Pause, Plugin, GetProxy and ProcessStart also show P, so the colour group is what marks
        /// this one as a profile action.
        /// </summary>
        public override ActionSettings ProfileActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(117, 170, 150),
            LineColor = Color.FromArgb(117, 170, 150),


            IconTextSettings = new IconTextSettings()
            {
                Text = "P",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Outlined look: near-white fill, width-2 border, and line and letter R all in (60, 180,
        /// 190), the colour of the action|Random|None icon.
        /// </summary>
        public override ActionSettings RandomGenerateActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(60, 180, 190),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(60, 180, 190),
            IconTextSettings = new IconTextSettings()
            {
                Text = "R",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(60, 180, 190)
            }
        };
        /// <summary>
        /// Outlined look in (120, 200, 80) with the letter S, the colour of the action|Sms|None
        /// icon. The border, line and text colours are three separate literals, so a colour change
        /// needs all three edited together.
        /// </summary>
        public override ActionSettings SmsActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(120, 200, 80),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(120, 200, 80),
            IconTextSettings = new IconTextSettings()
            {
                Text = "S",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(120, 200, 80)
            }
        };
        /// <summary>
        /// Filled green with a white T and a fill of (60, 170, 140). LineColor is written as its
        /// own literal instead of reusing the fill, so the connector and the icon can differ.
        /// </summary>
        public override ActionSettings TextProcessingActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(60, 170, 140),
            LineColor = Color.FromArgb(60, 170, 14),
            IconTextSettings = new IconTextSettings()
            {
                Text = "T",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled green (100, 200, 60) with a white V. The matching IconsSettings tag is
        /// action|VariableOperations|None, and the two use the same colour.
        /// </summary>
        public override ActionSettings VariableProcessingActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(100, 200, 60),
            LineColor = Color.FromArgb(100, 200, 60),
            IconTextSettings = new IconTextSettings()
            {
                Text = "V",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled green (160, 180, 100) with the two-letter text Ai, the same colour and text as
        /// the action|Spintax|WordAi icon entry.
        /// </summary>
        public override ActionSettings WordAiSpintaxActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(160, 180, 100),
            LineColor = Color.FromArgb(160, 180, 100),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Ai",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Repeats the values of GREEN_ActionSettings at the bottom of the class: fill (53, 186,
        /// 155), border off, black border colour and width 1, plus a white A. Unlike most settings
        /// above, it sets no LineColor. The same fill appears on all four AvdManager and DroidUtils
        /// icon entries.
        /// </summary>
        public override ActionSettings AvdOperationsActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(53, 186, 155),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "A",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };

        /// <summary>
        /// Repeats the BLUE_ActionSettings values (fill (74, 136, 218), border off) with a white C.
        /// No LineColor is set. This fill is also used by GetValueDroid and SetValueDroid, so these
        /// three differ only in their letters.
        /// </summary>
        public override ActionSettings CaptchaDroidActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(74, 136, 218),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "C",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// BLUE preset values with a white G, the same fill as the
        /// action|CalabashManipulation|GetAttribute icon entry.
        /// </summary>
        public override ActionSettings GetValueDroidActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(74, 136, 218),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "G",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Repeats the PURPLE_ActionSettings values (fill (185, 110, 216), border off) with a white
        /// E, the colour of the action|CalabashManipulation|RiseEvent icon entry.
        /// </summary>
        public override ActionSettings RiseEventDroidActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Purple,
            IconBackgroundColor = Color.FromArgb(185, 110, 216),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "E",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// BLUE preset values with a white S, the same fill as the
        /// action|CalabashManipulation|SetValue icon entry.
        /// </summary>
        public override ActionSettings SetValueDroidActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(74, 136, 218),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "S",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Repeats the RED_ActionSettings values (fill (235, 90, 90), border off) with a white E.
        /// KeysDroid, Swipe and Touch below share the same fill and differ only in their letters.
        /// </summary>
        public override ActionSettings ImageClickDroidActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(235, 90, 90),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "E",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// RED preset values with a white K, the same colour as the action|DroidEmulation|KeyPress
        /// icon. The browser-side KeysActionSettings uses the pinker (220, 115, 145) instead.
        /// </summary>
        public override ActionSettings KeysDroidActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(235, 90, 90),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "K",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Despite having no Droid in its name, this carries the RED preset values and matches the
        /// action|DroidEmulation|Swipe icon colour. The purple HtmlElementSwipeActionSettings is a
        /// separate object.
        /// </summary>
        public override ActionSettings SwipeActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(235, 90, 90),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "S",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// RED preset values with a white T, matching the action|DroidEmulation|Touch icon.
        /// HtmlElementTouchActionSettings is the separate purple counterpart.
        /// </summary>
        public override ActionSettings TouchActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(235, 90, 90),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "T",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// GREEN preset values with a white U, the colour of the action|DroidUtils|None icon. Like
        /// the other preset copies, it sets no LineColor.
        /// </summary>
        public override ActionSettings UtilsActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(53, 186, 155),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
            IconTextSettings = new IconTextSettings()
            {
                Text = "U",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled purple (140, 120, 230) with a white E. RiseEventActionSettings has exactly the
        /// same values, and the HTMLElement RiseEvent, TouchEvent and SwipeEvent icons share this
        /// purple.
        /// </summary>
        public override ActionSettings ImageClickActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Purple,
            IconBackgroundColor = Color.FromArgb(140, 120, 230),
            LineColor = Color.FromArgb(140, 120, 230),
            IconTextSettings = new IconTextSettings()
            {
                Text = "E",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled (220, 115, 145) under ColorType.Red with a white K, the colour of the
        /// action|Emulation|KeyBoard icon. Mouse and PageviewSimulation use the same colour.
        /// </summary>
        public override ActionSettings KeysActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(220, 115, 145),
            LineColor = Color.FromArgb(220, 115, 145),
            IconTextSettings = new IconTextSettings()
            {
                Text = "K",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same colour as KeysActionSettings, with the letter M, matching the
        /// action|Emulation|MouseClick icon.
        /// </summary>
        public override ActionSettings MouseActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(220, 115, 145),
            LineColor = Color.FromArgb(220, 115, 145),
            IconTextSettings = new IconTextSettings()
            {
                Text = "M",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same colour as the other emulation settings, with the two-letter text PS, matching the
        /// action|Emulation|PageviewSimulation icon.
        /// </summary>
        public override ActionSettings PageviewSimulationActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(220, 115, 145),
            LineColor = Color.FromArgb(220, 115, 145),
            IconTextSettings = new IconTextSettings()
            {
                Text = "PS",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled orange (225, 180, 50) with the three-letter text Ftp. Its font size is 14, not
        /// the 17 used almost everywhere else; the two FTP settings are the only ones at 14.
        /// </summary>
        public override ActionSettings DirectoriesFtpActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(225, 180, 50),
            LineColor = Color.FromArgb(225, 180, 50),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Ftp",
                Font = new Font("Tahoma", 14, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled orange (200, 160, 65) with Ftp at size 14. It differs from
        /// DirectoriesFtpActionSettings only in shade, in the same way as the FTPFile and
        /// FTPDirectory icon entries.
        /// </summary>
        public override ActionSettings FilesFtpActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(200, 160, 65),
            LineColor = Color.FromArgb(200, 160, 65),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Ftp",
                Font = new Font("Tahoma", 14, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled orange (245, 130, 40) with a white G, the colour of the action|HTTP|Get icon.
        /// Each HTTP method below has its own object.
        /// </summary>
        public override ActionSettings GetActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(245, 130, 40),
            LineColor = Color.FromArgb(245, 130, 40),
            IconTextSettings = new IconTextSettings()
            {
                Text = "G",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled orange (228, 145, 50) with a white P, the colour of the action|HTTP|Post icon.
        /// </summary>
        public override ActionSettings PostActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(228, 145, 50),
            LineColor = Color.FromArgb(228, 145, 50),
            IconTextSettings = new IconTextSettings()
            {
                Text = "P",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled orange (230, 165, 30) with a white P. Delete, Head, Options, Patch and Trace
        /// below use the same colour and differ only in text.
        /// </summary>
        public override ActionSettings PutActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(230, 165, 30),
            LineColor = Color.FromArgb(230, 165, 30),
            IconTextSettings = new IconTextSettings()
            {
                Text = "P",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same orange as PutActionSettings, with the letter D. IconsSettings has no tag for an
        /// HTTP Delete action.
        /// </summary>
        public override ActionSettings DeleteActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(230, 165, 30),
            LineColor = Color.FromArgb(230, 165, 30),
            IconTextSettings = new IconTextSettings()
            {
                Text = "D",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same orange as PutActionSettings, with the letter H.
        /// </summary>
        public override ActionSettings HeadActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(230, 165, 30),
            LineColor = Color.FromArgb(230, 165, 30),
            IconTextSettings = new IconTextSettings()
            {
                Text = "H",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same orange as PutActionSettings, with the letter O.
        /// </summary>
        public override ActionSettings OptionsActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(230, 165, 30),
            LineColor = Color.FromArgb(230, 165, 30),
            IconTextSettings = new IconTextSettings()
            {
                Text = "O",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same orange and same letter P as PutActionSettings, so Put and Patch icons look
        /// identical.
        /// </summary>
        public override ActionSettings PatchActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(230, 165, 30),
            LineColor = Color.FromArgb(230, 165, 30),
            IconTextSettings = new IconTextSettings()
            {
                Text = "P",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same orange as PutActionSettings, with the letter T.
        /// </summary>
        public override ActionSettings TraceActionSettings { get; } = new ActionSettings
        {

            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(230, 165, 30),
            LineColor = Color.FromArgb(230, 165, 30),
            IconTextSettings = new IconTextSettings()
            {
                Text = "T",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Outlined look: near-white fill, width-2 border, and line and letter L all in (60, 140,
        /// 230), the colour of the action|List|None text icon. The block|List entry uses an
        /// embedded SVG instead.
        /// </summary>
        public override ActionSettings ListOperationsActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(60, 140, 230),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(60, 140, 230),
            IconTextSettings = new IconTextSettings()
            {
                Text = "L",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(60, 140, 230)
            }
        };
        public override ActionSettings AlertActionSettings { get; } = new ActionSettings
        {
            AdditionalActionSettings = new ReadOnlyCollection<ActionSettings>(new ActionSettings[]
            {
                new ActionSettings
                {
                    // Each variant is outlined: near-white fill, width-2 border, and border, line
                    // and text in one shared colour per variant. The colours are (215, 105, 130)
                    // for E, (240, 120, 115) for I (the same as the Logic|Alert icon), and (240,
                    // 110, 130) for W.
                    ActionBackgroundColorType = ColorType.Red,

                    IconBackgroundColor = Color.FromArgb(252, 253, 254),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(215, 105, 130),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(215, 105, 130),
                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "E",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.FromArgb(215, 105, 130)
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,

                    IconBackgroundColor = Color.FromArgb(252, 253, 254),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(240, 120, 115),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(240, 120, 115),
                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "I",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.FromArgb(240, 120, 115)
                    }
                },
                new ActionSettings
                {
                    ActionBackgroundColorType = ColorType.Red,

                    IconBackgroundColor = Color.FromArgb(252, 253, 254),
                    ShowIconBorder = true,
                    IconBorderColor = Color.FromArgb(240, 110, 130),
                    IconBorderWidth = 2,
                    LineColor = Color.FromArgb(240, 110, 130),
                    IconTextSettings = new IconTextSettings()
                    {
                        Text = "W",
                        Font = new Font("Tahoma", 17, FontStyle.Bold),
                        FontColot = Color.FromArgb(240, 110, 130)
                    }
                }
            })
        };
        /// <summary>
        /// Filled (245, 105, 145) with the two-letter text If. LineColor is written as its own
        /// literal instead of reusing the fill, so the connector and the icon can differ.
        /// </summary>
        public override ActionSettings IfActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,

            IconBackgroundColor = Color.FromArgb(245, 105, 145),
            LineColor = Color.FromArgb(245, 105, 14),
            IconTextSettings = new IconTextSettings()
            {
                Text = "If",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Outlined look: near-white fill, width-2 border, and line and letter P all in (240, 105,
        /// 70), the colour of the action|Logic|Pause icon.
        /// </summary>
        public override ActionSettings PauseActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,

            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(240, 105, 70),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(240, 105, 70),
            IconTextSettings = new IconTextSettings()
            {
                Text = "P",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(240, 105, 70)
            }
        };
        /// <summary>
        /// Filled (245, 95, 135) with a white W, the same colour as the CMD_WAITFORUSERACTION icon
        /// entry.
        /// </summary>
        public override ActionSettings WaitForUserActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,

            IconBackgroundColor = Color.FromArgb(245, 95, 135),
            LineColor = Color.FromArgb(245, 95, 135),

            IconTextSettings = new IconTextSettings()
            {
                Text = "W",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled (235, 90, 90), the same fill as the RED preset, with the two-letter text Sc.
        /// </summary>
        public override ActionSettings SwitchActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(235, 90, 90),
            LineColor = Color.FromArgb(235, 90, 90),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Sc",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled orange (245, 170, 30) with @. SendActionSettings has identical values, matching
        /// the two Mail icon entries, which are also identical.
        /// </summary>
        public override ActionSettings ReceiveActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(245, 170, 30),
            LineColor = Color.FromArgb(245, 170, 30),
            IconTextSettings = new IconTextSettings()
            {
                Text = "@",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same values as ReceiveActionSettings, so mail receive and send actions look the same.
        /// </summary>
        public override ActionSettings SendActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(245, 170, 30),
            LineColor = Color.FromArgb(245, 170, 30),
            IconTextSettings = new IconTextSettings()
            {
                Text = "@",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled red (235, 85, 85) with C#. VisualStudioProjectActionSettings uses the same colour
        /// with VS.
        /// </summary>
        public override ActionSettings CSharpActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(235, 85, 85),
            LineColor = Color.FromArgb(235, 85, 85),
            IconTextSettings = new IconTextSettings()
            {
                Text = "C#",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same colour as CSharpActionSettings, with the two-letter text VS, matching the
        /// action|OwnCode|VisualStudioProject icon.
        /// </summary>
        public override ActionSettings VisualStudioProjectActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(235, 85, 85),
            LineColor = Color.FromArgb(235, 85, 85),
            IconTextSettings = new IconTextSettings()
            {
                Text = "VS",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled (225, 110, 110) with Js. PHPActionSettings shares this colour.
        /// </summary>
        public override ActionSettings JavaScriptActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(225, 110, 110),
            LineColor = Color.FromArgb(225, 110, 110),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Js",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same colour as JavaScriptActionSettings, with the three-letter text Php kept at size 17,
        /// unlike the size-14 Ftp text. IconsSettings has no PHP tag.
        /// </summary>
        public override ActionSettings PHPActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(225, 110, 110),
            LineColor = Color.FromArgb(225, 110, 110),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Php",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled (235, 110, 90) with a white P, the colour of the action|OwnCode|LaunchProgram
        /// icon entry.
        /// </summary>
        public override ActionSettings ProcessStartActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(235, 110, 90),
            LineColor = Color.FromArgb(235, 110, 90),
            IconTextSettings = new IconTextSettings()
            {
                Text = "P",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Outlined look: near-white fill, width-2 border, and line and letter P all in (30, 185,
        /// 140). IconsSettings has no plugin tag.
        /// </summary>
        public override ActionSettings PluginActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(30, 185, 140),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(30, 185, 140),
            IconTextSettings = new IconTextSettings()
            {
                Text = "P",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(30, 185, 140)
            }
        };
        /// <summary>
        /// Filled green (130, 180, 145) with the two-letter text Pp.
        /// </summary>
        public override ActionSettings ProjectInProjectActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(130, 180, 145),
            LineColor = Color.FromArgb(130, 180, 145),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Pp",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled orange (240, 130, 30), the same fill as ORANGE_ActionSettings, with a white P.
        /// </summary>
        public override ActionSettings GetProxyActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(240, 130, 30),
            LineColor = Color.FromArgb(240, 130, 30),

            IconTextSettings = new IconTextSettings()
            {
                Text = "P",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled blue (95, 145, 195) with Ca. CaptchaActionSettings shares this colour, as does
        /// the HTMLElement|Recognize icon.
        /// </summary>
        public override ActionSettings AsyncCaptchaActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(95, 145, 195),

            LineColor = Color.FromArgb(95, 145, 195),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Ca",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same colour as AsyncCaptchaActionSettings, with the single letter C.
        /// </summary>
        public override ActionSettings CaptchaActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(95, 145, 195),

            LineColor = Color.FromArgb(95, 145, 195),

            IconTextSettings = new IconTextSettings()
            {
                Text = "C",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled blue (50, 135, 235) with a white H, the colour of the CMD_DOM_HTML icon.
        /// CheckTextActionSettings shares the fill.
        /// </summary>
        public override ActionSettings DataActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(50, 135, 235),
            LineColor = Color.FromArgb(50, 135, 235),
            IconTextSettings = new IconTextSettings()
            {
                Text = "H",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled blue (110, 140, 220) with a white G, matching the HTMLElement|GetAttribute icon.
        /// </summary>
        public override ActionSettings GetValueActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(110, 140, 220),
            LineColor = Color.FromArgb(110, 140, 220),
            IconTextSettings = new IconTextSettings()
            {
                Text = "G",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled blue (30, 175, 245) with a white N, matching the CMD_NAVIGATE icon.
        /// </summary>
        public override ActionSettings NavigateActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(30, 175, 245),
            LineColor = Color.FromArgb(30, 175, 245),
            IconTextSettings = new IconTextSettings()
            {
                Text = "N",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled blue (70, 185, 230) with a white P, matching the HTMLElement|ParsePage icon.
        /// </summary>
        public override ActionSettings ParsePageActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(70, 185, 230),
            LineColor = Color.FromArgb(70, 185, 230),
            IconTextSettings = new IconTextSettings()
            {
                Text = "P",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Same values as ImageClickActionSettings: purple (140, 120, 230) with E, matching the
        /// HTMLElement|RiseEvent icon.
        /// </summary>
        public override ActionSettings RiseEventActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Purple,
            IconBackgroundColor = Color.FromArgb(140, 120, 230),
            LineColor = Color.FromArgb(140, 120, 230),
            IconTextSettings = new IconTextSettings()
            {
                Text = "E",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled blue (85, 135, 225) with a white S, matching the HTMLElement|SetAttribute icon.
        /// </summary>
        public override ActionSettings SetValueActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(85, 135, 225),
            LineColor = Color.FromArgb(85, 135, 225),

            IconTextSettings = new IconTextSettings()
            {
                Text = "S",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled blue (110, 140, 250) with Re, matching the HTMLElement|SolveReCaptcha2 icon.
        /// </summary>
        public override ActionSettings SolveReCaptcha2ActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(110, 140, 250),
            LineColor = Color.FromArgb(110, 140, 250),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Re",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled (55, 180, 215) with a lowercase h, matching the HTMLElement|SolveHCaptcha icon.
        /// </summary>
        public override ActionSettings SolveHCaptchaActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(55, 180, 215),
            LineColor = Color.FromArgb(55, 180, 215),

            IconTextSettings = new IconTextSettings()
            {
                Text = "h",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled blue (65, 160, 250) with a white T. LineColor is written as its own literal;
        /// TabManageActionSettings uses the same blue in the outlined look.
        /// </summary>
        public override ActionSettings TabSettingsActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(65, 160, 250),
            LineColor = Color.FromArgb(65, 160, 25),
            IconTextSettings = new IconTextSettings()
            {
                Text = "T",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled purple (140, 120, 230) with To, matching the HTMLElement|TouchEvent icon.
        /// </summary>
        public override ActionSettings HtmlElementTouchActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Purple,
            IconBackgroundColor = Color.FromArgb(140, 120, 230),
            LineColor = Color.FromArgb(140, 120, 230),
            IconTextSettings = new IconTextSettings()
            {
                Text = "To",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled purple (140, 120, 230) with the lowercase pair sw.
        /// </summary>
        public override ActionSettings HtmlElementSwipeActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Purple,
            IconBackgroundColor = Color.FromArgb(140, 120, 230),
            LineColor = Color.FromArgb(140, 120, 230),
            IconTextSettings = new IconTextSettings()
            {
                Text = "sw",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Filled blue (50, 135, 235) with Ch, the same fill as DataActionSettings and the colour
        /// of both CheckText icon entries.
        /// </summary>
        public override ActionSettings CheckTextActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(50, 135, 235),
            LineColor = Color.FromArgb(50, 135, 235),
            IconTextSettings = new IconTextSettings()
            {
                Text = "Ch",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.White
            }
        };
        /// <summary>
        /// Outlined look: near-white fill, width-2 border, and line and letter T all in (30, 160,
        /// 130). GoogleSpreadsheetOperationsActionSettings has identical values.
        /// </summary>
        public override ActionSettings TableOperationsActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(30, 160, 130),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(30, 160, 130),
            IconTextSettings = new IconTextSettings()
            {
                Text = "T",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(30, 160, 130)
            }
        };
        /// <summary>
        /// Every value equals those of TableOperationsActionSettings, but this is a separate
        /// instance, so editing one leaves the other unchanged.
        /// </summary>
        public override ActionSettings GoogleSpreadsheetOperationsActionSettings { get; } = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(252, 253, 254),
            ShowIconBorder = true,
            IconBorderColor = Color.FromArgb(30, 160, 130),
            IconBorderWidth = 2,
            LineColor = Color.FromArgb(30, 160, 130),
            IconTextSettings = new IconTextSettings()
            {
                Text = "T",
                Font = new Font("Tahoma", 17, FontStyle.Bold),
                FontColot = Color.FromArgb(30, 160, 130)
            }
        };
        /// <summary>
        /// Static readonly preset, built once when the type is initialized and shared by all
        /// instances. readonly fixes the reference, not the object's properties. It has no text and
        /// no LineColor. AvdOperations and Utils repeat its values as literals instead of referring
        /// to it, so changing this preset does not change them.
        /// </summary>
        private static readonly ActionSettings GREEN_ActionSettings = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Green,
            IconBackgroundColor = Color.FromArgb(53, 186, 155),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
        };
        /// <summary>
        /// Blue preset with fill (74, 136, 218) and the border off. CaptchaDroid, GetValueDroid and
        /// SetValueDroid repeat these values as their own literals.
        /// </summary>
        private static readonly ActionSettings BLUE_ActionSettings = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Blue,
            IconBackgroundColor = Color.FromArgb(74, 136, 218),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
        };
        /// <summary>
        /// Gray preset with fill (130, 140, 160) and the border off. This is the same fill as the
        /// first SettingsActionSettings variant.
        /// </summary>
        private static readonly ActionSettings GRAY_ActionSettings = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Gray,
            IconBackgroundColor = Color.FromArgb(130, 140, 160),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
        };
        /// <summary>
        /// Purple preset with fill (185, 110, 216) and the border off. RiseEventDroidActionSettings
        /// repeats these values.
        /// </summary>
        private static readonly ActionSettings PURPLE_ActionSettings = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Purple,
            IconBackgroundColor = Color.FromArgb(185, 110, 216),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
        };
        /// <summary>
        /// Red preset with fill (235, 90, 90) and the border off. ImageClickDroid, KeysDroid, Swipe
        /// and Touch repeat it, and SwitchActionSettings uses the same fill.
        /// </summary>
        private static readonly ActionSettings RED_ActionSettings = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Red,
            IconBackgroundColor = Color.FromArgb(235, 90, 90),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
        };
        /// <summary>
        /// Orange preset with fill (240, 130, 30) and the border off, the same fill as
        /// GetProxyActionSettings.
        /// </summary>
        private static readonly ActionSettings ORANGE_ActionSettings = new ActionSettings
        {
            ActionBackgroundColorType = ColorType.Orange,
            IconBackgroundColor = Color.FromArgb(240, 130, 30),
            ShowIconBorder = false,
            IconBorderColor = Color.FromArgb(0, 0, 0),
            IconBorderWidth = 1,
        };
    }
}
