/*
 * Loads the syntax editor's colour palette from a JSON file in the settings folder and hands the
 * dark or light half to SyntaxEditorStyleHelper. InitThemes is the entry point: it resolves the
 * file path, initialises the style helper, and loads a SyntaxEditorColorSettings or builds one
 * from defaults when loading fails. It then adds any HTML and search colours the file lacks,
 * writes the result back, and turns the dictionary for the current theme into an SvgPalette. The
 * other methods only fill in the settings object they are given.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using DevExpress.Utils.Svg;
using DevExpress.LookAndFeel;
using Global.SettingsManager;
using Enums = Global.SettingsManager.Enums;
using Newtonsoft.Json;
using NLog;
using ThemeManager;
using CyneRex.SyntaxEditor;

namespace CyneRex.GlobalControls.Helpers
{
    /// <summary>
    /// Shape of the JSON file: two maps from colour key to Color, one per theme. Both start empty,
    /// so a file that omits one leaves that map empty.
    /// </summary>
    internal class SyntaxEditorColorSettings
    {
        public System.Collections.Generic.Dictionary<string, System.Drawing.Color> Dark { get; set; } = new System.Collections.Generic.Dictionary<string, System.Drawing.Color>();
        public System.Collections.Generic.Dictionary<string, System.Drawing.Color> Light { get; set; } = new System.Collections.Generic.Dictionary<string, System.Drawing.Color>();
    }

    public static class SyntaxEditorHelper
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        private const string SETTING_FILE_NAME = "SyntaxEditorColors.json";

        public static bool IsDesignMode => false;

        public static void InitThemes()
        {
            var SvgPalete = new SvgPalette();
            var settings = new SyntaxEditorColorSettings();
            // The folder depends on the entry assembly's major version, so each major version
            // reads and writes its own file.
            var settingFilePath = Path.Combine(
                SettingsLocation.GetSettingsLocation(
                    Enums.Products.Zennoposter, 
                    Assembly.GetEntryAssembly().GetName().Version.Major, 
                    Enums.Components.ZennoPoster_ZennoStudio), 
                SETTING_FILE_NAME);

            // This runs before any file access, so the style helper is initialised even when
            // loading and saving both fail.
            SyntaxEditorStyleHelper.InitThemes();

            // trying to load saved settings
            try
            {
                // Any failure lands in the catch and discards whatever was read. That includes a
                // missing or unreadable file, invalid JSON, or a file that deserializes to null,
                // which makes the next call throw.
                settings = JsonConvert.DeserializeObject<SyntaxEditorColorSettings>(File.ReadAllText(settingFilePath));
                FillAdditionalHtmlColorIfNeed(settings);
                FillAdditionalSearchColorIfNeed(settings);
            }
            catch
            {
                settings = new SyntaxEditorColorSettings();
                // Defaults are built only on a fresh, empty object, so the Add calls in
                // FillSettings meet no existing keys.
                FillSettings(settings);
            }

            // save settings to file (for future user editing)
            try
            {
                var directoryName = Path.GetDirectoryName(settingFilePath);
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }

                var json = JsonConvert.SerializeObject(settings, Formatting.Indented);
                // The file is rewritten on every call, whether it was loaded or built. Keys added
                // by the Fill…IfNeed methods are therefore persisted, and an unreadable file is
                // replaced with the defaults.
                File.WriteAllText(settingFilePath, json);
            }
            catch (Exception exception)
            {
                // A save failure is only logged; the in-memory palette is still applied below.
                _log.Debug(exception, $"Error saving {settingFilePath}");
            }

            // Only the map for the current theme is used, and each key/value pair becomes an
            // SvgColor with that name.
            foreach (var item in ThemeVariables.IsDarkMode ? settings.Dark : settings.Light)
            {
                SvgPalete.Colors.Add(new SvgColor(item.Key, item.Value));
            }
            SyntaxEditorStyleHelper.ApplyTheme(ThemeVariables.IsDarkMode, SvgPalete);
        }

        /// <summary>
        /// Both maps receive the same 25 keys, so either theme defines every colour. SEPlaceHolder
        /// takes the style's Additional2TextColor when it has a value and a fixed grey otherwise.
        /// </summary>
        private static void FillSettings(SyntaxEditorColorSettings settings)
        {
            settings.Dark.Add("SETextBackgroundColor", Color.FromArgb(70, 70, 75));
            settings.Dark.Add("SETextForegroundColor", Color.FromArgb(220, 220, 220));
            settings.Dark.Add("SEOutliningMarginVerticalForeColor", Color.FromArgb(160, 160, 160));
            settings.Dark.Add("SEOutliningMarginSquareForeColor", Color.FromArgb(160, 160, 160));
            settings.Dark.Add("SEOutliningMarginSquareBackColor", Color.White);
            settings.Dark.Add("SELineNumbersForeColor", Color.FromArgb(90, 220, 255));
            settings.Dark.Add("SEIndicatorMargin", Color.FromArgb(50, 50, 55));
            settings.Dark.Add("SECollapsibleRegions", Color.FromArgb(70, 70, 75));
            settings.Dark.Add("SEBorderColor", Color.FromArgb(35, 35, 40));
            settings.Dark.Add("SEPlaceHolder", StyleInfo.Instance.Additional2TextColor ?? Color.DimGray);
            settings.Dark.Add("SETextDisabledBackgroundColor", Color.FromArgb(50, 50, 55));
            settings.Dark.Add("SECurlyBraceBackground", Color.FromArgb(103, 124, 147));
            settings.Dark.Add("SEComment", Color.FromArgb(90, 200, 130));
            settings.Dark.Add("SEKeyword", Color.FromArgb(120, 210, 255));
            settings.Dark.Add("SENumber", Color.FromArgb(215, 110, 200));
            settings.Dark.Add("SEProprocessor", Color.FromArgb(120, 210, 255));
            settings.Dark.Add("SEString", Color.FromArgb(245, 100, 90));
            settings.Dark.Add("MacrosKeyword", Color.FromArgb(90, 220, 255));
            settings.Dark.Add("MacrosMacros", Color.FromArgb(255, 110, 110));
            settings.Dark.Add("MacrosNumber", Color.FromArgb(240, 150, 255));
            settings.Dark.Add("MacrosField", Color.FromArgb(10, 220, 160));
            settings.Dark.Add("MacrosCurlyBrace", Color.FromArgb(220, 220, 220));
            settings.Dark.Add("MacrosKeys", Color.FromArgb(255, 210, 50));
            settings.Dark.Add("MacrosAndroidKeys", Color.FromArgb(205, 133, 63));
            settings.Dark.Add("CustomIndicator", Color.LightBlue);
            
            settings.Light.Add("SETextBackgroundColor", Color.FromArgb(255, 255, 255));
            settings.Light.Add("SETextForegroundColor", Color.FromArgb(40, 50, 60));
            settings.Light.Add("SEOutliningMarginVerticalForeColor", Color.FromArgb(160, 160, 160));
            settings.Light.Add("SEOutliningMarginSquareForeColor", Color.FromArgb(160, 160, 160));
            settings.Light.Add("SEOutliningMarginSquareBackColor", Color.White);
            settings.Light.Add("SELineNumbersForeColor", Color.FromArgb(43, 145, 175));
            settings.Light.Add("SEIndicatorMargin", Color.FromArgb(241, 243, 247));
            settings.Light.Add("SECollapsibleRegions", Color.FromArgb(255, 255, 255));
            settings.Light.Add("SEBorderColor", Color.FromArgb(206, 211, 220));
            settings.Light.Add("SEPlaceHolder", StyleInfo.Instance.Additional2TextColor ?? Color.Gray);
            settings.Light.Add("SETextDisabledBackgroundColor", Color.FromArgb(241, 243, 247));
            settings.Light.Add("SECurlyBraceBackground", Color.FromArgb(192, 192, 192));
            settings.Light.Add("SEComment", Color.Green);
            settings.Light.Add("SEKeyword", Color.Blue);
            settings.Light.Add("SENumber", Color.Purple);
            settings.Light.Add("SEProprocessor", Color.Blue);
            settings.Light.Add("SEString", Color.Maroon);
            settings.Light.Add("MacrosKeyword", Color.Blue);
            settings.Light.Add("MacrosMacros", Color.Red);
            settings.Light.Add("MacrosNumber", Color.Purple);
            settings.Light.Add("MacrosField", Color.Green);
            settings.Light.Add("MacrosCurlyBrace", Color.Black);
            settings.Light.Add("MacrosKeys", Color.FromArgb(255, 175, 10));
            settings.Light.Add("MacrosAndroidKeys", Color.Peru);
            settings.Light.Add("CustomIndicator", Color.LightBlue);

            // Neither marker key exists yet, so both methods add their colours, leaving each map
            // with 33 entries.
            FillAdditionalHtmlColorIfNeed(settings);
            FillAdditionalSearchColorIfNeed(settings);
        }

        private static void FillAdditionalHtmlColorIfNeed(SyntaxEditorColorSettings settings)
        {
            // The check looks at SEHtmlComment alone. If either map lacks it, all five HTML keys
            // are reset in both maps, overwriting any saved values for the other four. The indexer
            // is used so existing keys are replaced instead of throwing.
            if (settings.Dark.ContainsKey("SEHtmlComment") && settings.Light.ContainsKey("SEHtmlComment")) return;

            settings.Dark["SEHtmlComment"] = Color.FromArgb(90, 200, 130);
            settings.Dark["SEHtmlTag"] = Color.FromArgb(245, 100, 90);
            settings.Dark["SEHtmlAttribute"] = Color.FromArgb(245, 100, 90);
            settings.Dark["SEHtmlAttributeValue"] = Color.FromArgb(120, 210, 255);
            settings.Dark["SEHtmlDeclaration"] = Color.FromArgb(215, 110, 200);
            settings.Light["SEHtmlComment"] = Color.FromArgb(0, 128,   0);
            settings.Light["SEHtmlTag"] = Color.FromArgb(128, 0,   0);
            settings.Light["SEHtmlAttribute"] = Color.FromArgb(255, 0,   0);
            settings.Light["SEHtmlAttributeValue"] = Color.FromArgb(0,   0, 255);
            settings.Light["SEHtmlDeclaration"] = Color.FromArgb(255, 0, 255);
        }

        private static void FillAdditionalSearchColorIfNeed(SyntaxEditorColorSettings settings)
        {
            // Keyed on SEFindMatchHighlight only. If either map lacks it, SESelectedText and
            // SEInactiveSelectedText are also overwritten in both maps.
            if (settings.Dark.ContainsKey("SEFindMatchHighlight") && settings.Light.ContainsKey("SEFindMatchHighlight")) return;

            settings.Dark["SESelectedText"] = Color.FromArgb(0, 180, 255);
            settings.Dark["SEInactiveSelectedText"] = Color.FromArgb(190, 190, 220);
            // The four-argument FromArgb takes alpha first. The match highlight therefore has the
            // same RGB in both themes, at alpha 150 in dark and 90 in light, so the text beneath
            // shows through.
            settings.Dark["SEFindMatchHighlight"] = Color.FromArgb(150, 205, 140, 60);
            settings.Light["SESelectedText"] = Color.FromArgb(60, 130, 255);
            settings.Light["SEInactiveSelectedText"] = Color.FromArgb(90, 90, 150);
            settings.Light["SEFindMatchHighlight"] = Color.FromArgb(90, 205, 140, 60);
        }
    }
}
