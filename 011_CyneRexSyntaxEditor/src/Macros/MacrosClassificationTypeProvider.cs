/*
 * Supplies the highlighting classification types for macro text, one for each token kind: keyword,
 * macro, number, field, curly brace, keys and Android keys. Each property resolves its type lazily
 * on first read and caches it in its field. It first asks HighlightStylesHelper for a type already
 * tied to its key, and only if none is found creates one with a default colour. RegisterAll reads
 * every property in a fixed order, so calling it forces all seven types to be resolved. The
 * constructor only decides which highlighting style registry the Registry property reports.
 */
using ActiproSoftware.Text;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using System.Collections.Generic;
using System.Drawing;
using CyneRex.SyntaxEditor.Helpers;

namespace CyneRex.SyntaxEditor.Macros
{
    internal class MacrosClassificationTypeProvider
    {
        #region Constants
        /// <summary>
        /// Each key is passed to both the lookup and the creation call, so a type created under a
        /// key is found by the same string on later lookups.
        /// </summary>
        public const string KeyMacrosKeyword = "MacrosKeyword";
        public const string KeyMacrosMacros = "MacrosMacros";
        public const string KeyMacrosNumber = "MacrosNumber";
        public const string KeyMacrosField = "MacrosField";
        public const string KeyMacrosCurlyBrace = "MacrosCurlyBrace";
        public const string KeyMacrosKeys = "MacrosKeys";
        public const string KeyMacrosAndroidKeys = "MacrosAndroidKeys";
        #endregion

        #region Fields
        private IHighlightingStyleRegistry registryValue;

        /// <summary>
        /// These stay null until the matching property is first read. After that the getter returns
        /// the cached instance without calling the helper again.
        /// </summary>
        private IClassificationType keywordValue;
        private IClassificationType macrosValue;
        private IClassificationType numberValue;
        private IClassificationType fieldValue;
        private IClassificationType curlyBraceValue;
        private IClassificationType keysValue;
        private IClassificationType androidkeysValue;
        #endregion

        #region Constructors
        /// <summary>
        /// Chains to the other constructor with null, which selects the ambient registry.
        /// </summary>
        public MacrosClassificationTypeProvider(): this(null) 
        { 
        }

        public MacrosClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry)
        {
            // When the caller passes null, the shared AmbientHighlightingStyleRegistry instance is
            // stored instead.
            if (targetRegistry != null)
            {
                this.registryValue = targetRegistry;
            }
            else
            {
                this.registryValue = AmbientHighlightingStyleRegistry.Instance;
            }
        }
        #endregion

        #region Properties
        public IClassificationType Keyword
        {
            get
            {
                // Because of this check, lookup and creation run only while the field is null. If
                // both helper calls returned null, the field would stay null and the next read
                // would try both again.
                if(keywordValue == null)
                {
                    keywordValue = HighlightStylesHelper.GetTypeFromStyle(KeyMacrosKeyword);
                    // Blue is used only when no type exists under the key yet. A type returned by
                    // the lookup is cached as it is, whatever its colour.
                    if (keywordValue == null)
                        keywordValue = HighlightStylesHelper.SetTypeToStyle(KeyMacrosKeyword, Color.Blue);
                }
                return keywordValue;
            }
        }        

        public IClassificationType Macros
        {
            get
            {
                if (macrosValue == null)
                {
                    macrosValue = HighlightStylesHelper.GetTypeFromStyle(KeyMacrosMacros);
                    // The same lookup-then-create pattern as Keyword, with red as the fallback
                    // colour. The remaining properties differ only in key and colour.
                    if (macrosValue == null)
                        macrosValue = HighlightStylesHelper.SetTypeToStyle(KeyMacrosMacros, Color.Red);
                }
                return macrosValue;
            }
        }

        public IClassificationType Number
        {
            get
            {
                if (numberValue == null)
                {
                    numberValue = HighlightStylesHelper.GetTypeFromStyle(KeyMacrosNumber);
                    if (numberValue == null)
                        numberValue = HighlightStylesHelper.SetTypeToStyle(KeyMacrosNumber, Color.Purple);
                }
                return numberValue;
            }
        }

        public IClassificationType Field
        {
            get
            {
                if (fieldValue == null)
                {
                    fieldValue = HighlightStylesHelper.GetTypeFromStyle(KeyMacrosField);
                    if (fieldValue == null)
                        fieldValue = HighlightStylesHelper.SetTypeToStyle(KeyMacrosField, Color.Green);
                }
                return fieldValue;
            }
        }

        public IClassificationType CurlyBrace
        {
            get
            {
                if (curlyBraceValue == null)
                {
                    curlyBraceValue = HighlightStylesHelper.GetTypeFromStyle(KeyMacrosCurlyBrace);
                    if (curlyBraceValue == null)
                        curlyBraceValue = HighlightStylesHelper.SetTypeToStyle(KeyMacrosCurlyBrace, Color.Black);
                }
                return curlyBraceValue;
            }
        }

        public IClassificationType Keys
        {
            get
            {
                if (keysValue == null)
                {
                    keysValue = HighlightStylesHelper.GetTypeFromStyle(KeyMacrosKeys);
                    // Gold applies only when the Keys type has to be created here.
                    if (keysValue == null)
                        keysValue = HighlightStylesHelper.SetTypeToStyle(KeyMacrosKeys, Color.Gold);
                }
                return keysValue;
            }            
        }

        public IClassificationType AndroidKeys
        {
            get
            {
                if (androidkeysValue == null)
                {
                    androidkeysValue = HighlightStylesHelper.GetTypeFromStyle(KeyMacrosAndroidKeys);
                    // Peru is the fallback colour for Android keys, used only when the lookup
                    // finds nothing.
                    if (androidkeysValue == null)
                        androidkeysValue = HighlightStylesHelper.SetTypeToStyle(KeyMacrosAndroidKeys, Color.Peru);
                }
                return androidkeysValue;
            }
        }

        /// <summary>
        /// Returns the registry chosen in the constructor. The properties above resolve their types
        /// through HighlightStylesHelper, not through this value.
        /// </summary>
        public IHighlightingStyleRegistry Registry 
        {
            get
            {
                return this.registryValue;
            }
        }
        #endregion

        // *** Methods ***
        public IEnumerable<IClassificationType> RegisterAll()
        {
            // Each element is read through its property, so building the array resolves and caches
            // every type. The order of the array is the order callers enumerate.
            return new IClassificationType[] {
                Keyword,
                Macros,
                Number,
                Field,
                CurlyBrace,
                Keys,
                AndroidKeys
            };

        }
    }
}
