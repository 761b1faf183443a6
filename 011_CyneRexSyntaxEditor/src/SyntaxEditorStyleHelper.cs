/*
 * Maps colors from a DevExpress SvgPalette onto the syntax editor's highlighting styles; the
 * constants serve as palette entry names, as style keys, or as both. Several styles share one
 * palette entry, such as both string styles taking the string color. InitThemes takes the ambient
 * registry out of the Actipro theme manager's control and registers the display item
 * classification types. ApplyTheme switches the ambient registry between its light and dark
 * palettes and sets every style's colors from the palette. ApplyThemeToEditor instead fills a new
 * registry for one editor, keeps a style's existing color where the palette lacks an entry, and
 * gives that registry and its border color to the editor.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation;
using DevExpress.Utils.Svg;
using System;
using System.Drawing;
using CyneRex.SyntaxEditor.Helpers;

namespace CyneRex.SyntaxEditor
{
    public class SyntaxEditorStyleHelper
    {
        /// <summary>
        /// Palette entry names; ApplyTheme and ApplyThemeToEditor index the SvgPalette with these
        /// strings.
        /// </summary>
        public const string KeyTextBackground = "SETextBackgroundColor";
        public const string KeyTextDisabledBackground = "SETextDisabledBackgroundColor";
        public const string KeyTextForeground = "SETextForegroundColor";
        public const string KeyOutliningMarginVerticalRule = "SEOutliningMarginVerticalForeColor";
        public const string KeyOutliningMarginSquareForegroung = "SEOutliningMarginSquareForeColor";
        public const string KeyOutliningMarginSquareBackgroung = "SEOutliningMarginSquareBackColor";
        public const string KeyLineNumbers = "SELineNumbersForeColor";
        public const string KeyIndicatorMargin = "SEIndicatorMargin";
        public const string KeyCollapsibleRegion = "SECollapsibleRegions";
        /// <summary>
        /// Border, placeholder and disabled-background keys name both a palette entry and a style
        /// with the same key, so one string links the color to its style.
        /// </summary>
        public const string KeyBorderColor = "SEBorderColor";
        public const string KeyPlaceholder = "SEPlaceHolder";
        public const string KeyCurlyBraceBackground = "SECurlyBraceBackground";
        public const string KeyComment = "SEComment";
        public const string KeyKeyword = "SEKeyword";
        public const string KeyNumber = "SENumber";
        public const string KeyPreprocessorKeyword = "SEProprocessor";
        public const string KeyString = "SEString";
        public const string KeySelectedText = "SESelectedText";
        public const string KeyInactiveSelectedText = "SEInactiveSelectedText";
        public const string KeyFindMatchHighlight = "SEFindMatchHighlight";
        public const string KeyHtmlComment = "SEHtmlComment";
        public const string KeyHtmlTag = "SEHtmlTag";
        public const string KeyHtmlAttribute = "SEHtmlAttribute";
        public const string KeyHtmlAttributeValue = "SEHtmlAttributeValue";
        public const string KeyHtmlDeclarations = "SEHtmlDeclaration";
        // HTML styles
        private const string KeyInternalHtmlComment = "XmlComment";
        /// <summary>
        /// Keys of the HTML highlighting styles, used only as style keys. Their colors come from
        /// the SEHtml palette entries, several of which feed more than one style.
        /// </summary>
        private const string KeyInternalHtmlEntity = "XmlEntity";
        private const string KeyInternalHtmlDelimeter = "XmlDelimiter";
        private const string KeyInternalHtmlName = "XmlName";
        private const string KeyInternalHtmlAttribute = "XmlAttribute";
        private const string KeyInternalHtmlAttributeValue = "XmlAttributeValue";
        private const string KeyInternalHtmlProcessingInstruction = "XmlProcessingInstruction";
        private const string KeyInternalHtmlDeclaration = "XmlDeclaration";
        private const string KeyInternalHtmlServerSideScript = "ServerSideScript";
        // Internal styles
        public const string KeyVerbatimString = "CSharpVerbatimString";
        public const string KeyCustomIndicator = "CustomIndicator";
        // Macros styles
        public const string KeyMacrosKeyword = "MacrosKeyword";
        /// <summary>
        /// These keys double as palette entry names and style keys, and equal the constants in
        /// MacrosClassificationTypeProvider.
        /// </summary>
        public const string KeyMacrosMacros = "MacrosMacros";
        public const string KeyMacrosNumber = "MacrosNumber";
        public const string KeyMacrosField = "MacrosField";
        public const string KeyMacrosCurlyBrace = "MacrosCurlyBrace";
        public const string KeyMacrosKeys = "MacrosKeys";
        public const string KeyMacrosAndroidKeys = "MacrosAndroidKeys";

        /// <summary>
        /// Stops SyntaxEditorThemeManager from managing the ambient registry and turns off its
        /// common image set synchronization. It then registers the standard display item
        /// classification types, such as PlainText and LineNumbers, whose keys ApplyThemeToEditor
        /// reads.
        /// </summary>
        public static void InitThemes()
        {
            SyntaxEditorThemeManager.Unmanage(AmbientHighlightingStyleRegistry.Instance);
            SyntaxEditorThemeManager.IsCommonImageSetSynchronizationEnabled = false;
            var displayItemClassificationTypePrv = new DisplayItemClassificationTypeProvider();
            displayItemClassificationTypePrv.RegisterAll();
        }

        /// <summary>
        /// Each palette entry here is dereferenced through .Value without the null check
        /// ApplyThemeToEditor makes, so every key read in this method is expected to exist in the
        /// palette.
        /// </summary>
        public static void ApplyTheme(bool isDarkMode, SvgPalette palette)
        {
            // Switches the ambient registry's palette first; the style colors set below come from
            // the given palette whatever isDarkMode is.
            AmbientHighlightingStyleRegistry.Instance.CurrentColorPalette = (isDarkMode ? AmbientHighlightingStyleRegistry.Instance.DarkColorPalette : AmbientHighlightingStyleRegistry.Instance.LightColorPalette);
            // Plain text and line numbers both use this background color.
            Color backgroundColor = palette[KeyTextBackground].Value;

            HighlightStylesHelper.SetColorsToStyle("PlainText", palette[KeyTextForeground].Value, backgroundColor);
            HighlightStylesHelper.SetColorsToStyle("OutliningMarginVerticalRule", palette[KeyOutliningMarginVerticalRule].Value);
            HighlightStylesHelper.SetColorsToStyle("OutliningMarginSquare", palette[KeyOutliningMarginSquareForegroung].Value, palette[KeyOutliningMarginSquareBackgroung].Value);
            HighlightStylesHelper.SetColorsToStyle("LineNumbers", palette[KeyLineNumbers].Value, backgroundColor);
            // Indicator margin, disabled background, delimiter matching, selection and find-match
            // styles take only a background from the palette; the curly-brace palette color goes
            // to the DelimiterMatching style.
            HighlightStylesHelper.SetColorsToStyle("IndicatorMargin", null, palette[KeyIndicatorMargin].Value);
            // One collapsible-region color fills both the foreground and the background.
            HighlightStylesHelper.SetColorsToStyle("CollapsibleRegion", palette[KeyCollapsibleRegion].Value, palette[KeyCollapsibleRegion].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyBorderColor, palette[KeyBorderColor].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyPlaceholder, palette[KeyPlaceholder].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyTextDisabledBackground, null, palette[KeyTextDisabledBackground].Value);
            HighlightStylesHelper.SetColorsToStyle("DelimiterMatching", null, palette[KeyCurlyBraceBackground].Value);
            HighlightStylesHelper.SetColorsToStyle(ClassificationTypes.Comment.Key, palette[KeyComment].Value);
            HighlightStylesHelper.SetColorsToStyle(ClassificationTypes.Keyword.Key, palette[KeyKeyword].Value);
            HighlightStylesHelper.SetColorsToStyle(ClassificationTypes.Number.Key, palette[KeyNumber].Value);
            HighlightStylesHelper.SetColorsToStyle(ClassificationTypes.PreprocessorKeyword.Key, palette[KeyPreprocessorKeyword].Value);
            HighlightStylesHelper.SetColorsToStyle(ClassificationTypes.String.Key, palette[KeyString].Value);
            // Verbatim strings reuse the ordinary string color.
            HighlightStylesHelper.SetColorsToStyle(KeyVerbatimString, palette[KeyString].Value);
            HighlightStylesHelper.SetColorsToStyle("SelectedText", null, palette[KeySelectedText].Value);
            HighlightStylesHelper.SetColorsToStyle("InactiveSelectedText", null, palette[KeyInactiveSelectedText].Value);
            HighlightStylesHelper.SetColorsToStyle("FindMatchHighlight", null, palette[KeyFindMatchHighlight].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyInternalHtmlComment, palette[KeyHtmlComment].Value);
            // Entities and names both take the tag color. Below, delimiters share the
            // attribute-value color, and declarations, processing instructions and server-side
            // script share the declaration color.
            HighlightStylesHelper.SetColorsToStyle(KeyInternalHtmlEntity, palette[KeyHtmlTag].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyInternalHtmlName, palette[KeyHtmlTag].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyInternalHtmlAttribute, palette[KeyHtmlAttribute].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyInternalHtmlDelimeter, palette[KeyHtmlAttributeValue].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyInternalHtmlAttributeValue, palette[KeyHtmlAttributeValue].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyInternalHtmlDeclaration, palette[KeyHtmlDeclarations].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyInternalHtmlProcessingInstruction, palette[KeyHtmlDeclarations].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyInternalHtmlServerSideScript, palette[KeyHtmlDeclarations].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyMacrosKeyword, palette[KeyMacrosKeyword].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyMacrosMacros, palette[KeyMacrosMacros].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyMacrosNumber, palette[KeyMacrosNumber].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyMacrosField, palette[KeyMacrosField].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyMacrosCurlyBrace, palette[KeyMacrosCurlyBrace].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyMacrosKeys, palette[KeyMacrosKeys].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyMacrosAndroidKeys, palette[KeyMacrosAndroidKeys].Value);
            HighlightStylesHelper.SetColorsToStyle(KeyCustomIndicator, palette[KeyCustomIndicator].Value);
        }

        /// <summary>
        /// Builds a registry on each call and attaches it to the given editor only. The border
        /// color is read back from that registry once every style has been set.
        /// </summary>
        public static void ApplyThemeToEditor(MacrosEditor.ZSyntaxEditor editor, SvgPalette palette)
        {
            IHighlightingStyleRegistry customRegistry = new HighlightingStyleRegistry();

            // Resolves each color in two steps: it starts from the style's current color as
            // HighlightStylesHelper reports it, then replaces it with the palette entry when that
            // entry exists. A null or blank palette key leaves that side null. Example: for the
            // Comment style with foreground key SEComment and no background key, fgColor becomes
            // the palette's SEComment color if the palette has it, otherwise the Comment style's
            // existing foreground, and bgColor stays null.
            void SelectStyle(string styleKey, string foregroundKey, string backgroundKey)
            {
                Color? fgColor = null;                
                if(!String.IsNullOrWhiteSpace(foregroundKey))
                {
                    fgColor = HighlightStylesHelper.GetForegroundColorFromStyle(styleKey);
                    // Unlike ApplyTheme, a missing palette entry is tolerated here and the style's
                    // existing color is kept.
                    if (palette[foregroundKey] != null)
                    {
                        fgColor = palette[foregroundKey].Value;
                    }
                }
                Color? bgColor = null;
                if (!String.IsNullOrWhiteSpace(backgroundKey))
                {
                    bgColor = HighlightStylesHelper.GetBackgroundColorFromStyle(styleKey);
                    if (palette[backgroundKey] != null)
                    {
                        bgColor = palette[backgroundKey].Value;
                    }
                }

                // Writes the resolved pair into the registry being built, with null for any side
                // whose palette key was not given.
                HighlightStylesHelper.SetColorsToStyle(styleKey, fgColor, bgColor, customRegistry);
            }

            // Used only for the keys of its display item types, such as PlainText and LineNumbers.
            DisplayItemClassificationTypeProvider displayItemClassificationTypePrv = new DisplayItemClassificationTypeProvider();
            SelectStyle(displayItemClassificationTypePrv.PlainText.Key, KeyTextForeground, KeyTextBackground);
            SelectStyle(displayItemClassificationTypePrv.OutliningMarginVerticalRule.Key, KeyOutliningMarginVerticalRule, null);
            SelectStyle(displayItemClassificationTypePrv.OutliningMarginSquare.Key, KeyOutliningMarginSquareForegroung, KeyOutliningMarginSquareBackgroung);
            SelectStyle(displayItemClassificationTypePrv.LineNumbers.Key, KeyLineNumbers, KeyTextBackground);
            // A null foreground key leaves fgColor null, so only the margin's background is
            // resolved.
            SelectStyle(displayItemClassificationTypePrv.IndicatorMargin.Key, null, KeyIndicatorMargin);
            SelectStyle(displayItemClassificationTypePrv.CollapsibleRegion.Key, KeyCollapsibleRegion, KeyCollapsibleRegion);
            SelectStyle(KeyBorderColor, KeyBorderColor, null);
            SelectStyle(KeyPlaceholder, KeyPlaceholder, null);
            SelectStyle(KeyTextDisabledBackground, null, KeyTextDisabledBackground);
            SelectStyle(KeyCurlyBraceBackground, null, KeyCurlyBraceBackground);
            SelectStyle(ClassificationTypes.Comment.Key, KeyComment, null);
            SelectStyle(ClassificationTypes.Keyword.Key, KeyKeyword, null);
            SelectStyle(ClassificationTypes.Number.Key, KeyNumber, null);
            SelectStyle(ClassificationTypes.PreprocessorKeyword.Key, KeyPreprocessorKeyword, null);
            SelectStyle(ClassificationTypes.String.Key, KeyString, null);
            SelectStyle(KeyVerbatimString, KeyString, null);
            SelectStyle("SelectedText", null, KeySelectedText);
            SelectStyle("InactiveSelectedText", null, KeyInactiveSelectedText);
            SelectStyle("FindMatchHighlight", null, KeyFindMatchHighlight);
            // SEHtmlComment is also set as a style under its own key, in addition to the
            // XmlComment style below.
            SelectStyle(KeyHtmlComment, KeyHtmlComment, null);
            SelectStyle(KeyInternalHtmlComment, KeyHtmlComment, null);
            SelectStyle(KeyInternalHtmlEntity, KeyHtmlTag, null);
            SelectStyle(KeyInternalHtmlName, KeyHtmlTag, null);
            SelectStyle(KeyInternalHtmlAttribute, KeyHtmlAttribute, null);
            SelectStyle(KeyInternalHtmlDelimeter, KeyHtmlAttributeValue, null);
            SelectStyle(KeyInternalHtmlAttributeValue, KeyHtmlAttributeValue, null);
            SelectStyle(KeyInternalHtmlDeclaration, KeyHtmlDeclarations, null);
            SelectStyle(KeyInternalHtmlProcessingInstruction, KeyHtmlDeclarations, null);
            SelectStyle(KeyInternalHtmlServerSideScript, KeyHtmlDeclarations, null);
            SelectStyle(KeyMacrosKeyword, KeyMacrosKeyword, null);
            SelectStyle(KeyMacrosMacros, KeyMacrosMacros, null);
            SelectStyle(KeyMacrosNumber, KeyMacrosNumber, null);
            SelectStyle(KeyMacrosField, KeyMacrosField, null);
            SelectStyle(KeyMacrosCurlyBrace, KeyMacrosCurlyBrace, null);
            SelectStyle(KeyMacrosKeys, KeyMacrosKeys, null);
            SelectStyle(KeyMacrosAndroidKeys, KeyMacrosAndroidKeys, null);
            SelectStyle(KeyCustomIndicator, KeyCustomIndicator, null);

            // Assigned only after every SelectStyle call, so the editor receives the fully filled
            // registry.
            editor.HighlightingStyleRegistry = customRegistry;
            // Reads the border foreground from customRegistry, which SelectStyle filled from the
            // SEBorderColor palette entry or from the existing border style. This read has to come
            // after the SelectStyle call for KeyBorderColor.
            editor.BorderColor = HighlightStylesHelper.GetForegroundColorFromStyle(KeyBorderColor, customRegistry);
        }
    }
}
