/*
 * Defines the Macros token ids and turns tokens into classifications for colouring. MacrosTokenId
 * numbers every token kind from 2 to 65 and uses marker constants to bound the keyword and key
 * ranges. Its GetDescription supplies the display text used by the completion lists.
 * MacrosTokenTaggerProvider makes one MacrosTokenTagger per document, and the tagger maps each
 * token id to a classification from the shared MacrosClassificationTypeProvider.
 */
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using ActiproSoftware.Text.Implementation;
using System.ComponentModel;
using System.Linq;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;

namespace CyneRex.SyntaxEditor.Macros
{
    class MacrosTokenId : TokenIdProviderBase
    {
        public const int LanguageTransitionStart = 2;
        public const int LanguageTransitionEnd = 3;
        public const int Whitespace = 4;
        public const int LineTerminator = 5;
        public const int Number = 6;
        public const int Identifier = 7;
        public const int OperatorOrPunctuatorStart = 8;
        public const int OpenCurlyBrace = 9;
        public const int CloseCurlyBrace = 10;
        public const int OpenParenthesis = 11;
        public const int CloseParenthesis = 12;
        public const int Comma = 13;
        public const int Point = 14;
        public const int SemiColon = 15;
        public const int Addition = 16;
        public const int Subtraction = 17;
        public const int Multiplication = 18;
        public const int Division = 19;
        public const int Assignment = 20;
        public const int Equality = 21;
        public const int Inequality = 22;
        public const int OperatorOrPunctuatorEnd = 23;

        public const int MacrosStart = 24;
        public const int MacrosEnd = 25;

        public const int Field = 26;

        /// <summary>
        /// Keyword range: ids 28 to 38. KeywordStart and KeywordEnd themselves fall outside it
        /// because both tests use strict comparisons.
        /// </summary>
        public const int KeywordStart = 27;
        public const int Page = 28;
        public const int Variable = 29;
        public const int GlobalVariable = 30;
        public const int Profile = 31;
        public const int String = 32;
        public const int Project = 33;
        public const int TimeNow = 34;
        public const int Environment = 35;
        /// <summary>
        /// This attribute makes GetDescription return "//" instead of "Dir", which the completion
        /// lists use to insert a closing tag.
        /// </summary>
        [Description("//")]
        public const int Dir = 36;
        public const int Xml = 37;
        public const int Json = 38;

        public const int KeywordEnd = 39;

        /// <summary>
        /// Key range: ids 41 to 61, tested with strict bounds in ClassifyToken.
        /// </summary>
        public const int KeysStart = 40;
        public const int SHIFTDOWN = 41;
        public const int CTRLDOWN = 42;
        public const int ALTDOWN = 43;
        public const int SHIFTUP = 44;
        public const int CTRLUP = 45;
        public const int ALTUP = 46;
        public const int SHIFT = 47;
        public const int CTRL = 48;
        public const int ALT = 49;
        public const int ENTER = 50;
        public const int TAB = 51;
        public const int UP = 52;
        public const int DOWN = 53;
        public const int LEFT = 54;
        public const int RIGHT = 55;
        public const int PGDN = 56;
        public const int PGUP = 57;
        public const int HOME = 58;
        public const int END = 59;
        public const int BACKSPACE = 60;
        public const int ESC = 61;
        public const int KeysEnd = 62;
        public const int AndroidKeys = 63;
        public const int AndroidKey = 64;


        /// <summary>
        /// MaxTokenId is itself a public constant, so GetKey(65) returns "MaxTokenId".
        /// </summary>
        public const int MaxTokenId = 65;

        public override int MaxId
        {
            get
            {
                return MaxTokenId;
            }
        }

        public override int MinId
        {
            get
            {
                return LanguageTransitionStart;
            }
        }


        /// <summary>
        /// Inclusive range check on 2 to 65, so ids 0 and 1 are not part of this provider.
        /// </summary>
        public override bool ContainsId(int id)
        {
            return ((id >= MinId) && (id <= MaxId));
        }

        /// <summary>
        /// Scans the public static fields for one whose value equals id. The boxed int compares by
        /// value. Returns the first Description attribute if there is one, otherwise the field
        /// name, and null for an unknown id. Example: 28 gives "Page", 36 gives "//".
        /// </summary>
        public override string GetDescription(int id)
        {
            var field = typeof(MacrosTokenId).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).FirstOrDefault(f => id.Equals(f.GetValue(null)));
            if (field != null)
            {
                var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if ((attributes != null) && (attributes.Length > 0))
                {
                    return attributes[0].Description;
                }
            }
            return field != null ? field.Name : null;
        }

        /// <summary>
        /// Same lookup as GetDescription but always returns the field name, so 36 gives "Dir".
        /// </summary>
        public override string GetKey(int id)
        {
            var field = typeof(MacrosTokenId).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).FirstOrDefault(f => id.Equals(f.GetValue(null)));
            return field != null ? field.Name : null;
        }

        /// <summary>
        /// Example: 27 and 39 give false; 28 through 38 give true.
        /// </summary>
        public static bool IsKeyWord(int id)
        {
            return id > KeywordStart && id < KeywordEnd;
        }

        /// <summary>
        /// Only AndroidKeys (63) counts; AndroidKey (64) does not, so member lists after a dot are
        /// requested only for the former.
        /// </summary>
        public static bool IsAndroidKeyWord(int id)
        {
            return (id == AndroidKeys);
        }
        public MacrosTokenId(){
        }
    }


    /// <summary>
    /// Assigns classifications per token; a null classification leaves a token without this
    /// tagger's styling.
    /// </summary>
    class MacrosTokenTagger : TokenTagger
    {
        public MacrosClassificationTypeProvider ClassificationTypeProvider { get; private set; }

        public MacrosTokenTagger(ICodeDocument document, MacrosClassificationTypeProvider classificationTypeProvider)
            : base(document)
        {
            // A missing provider is rejected here, so ClassifyToken never has to check for null.
            if (classificationTypeProvider == null)
                throw new ArgumentNullException("classificationTypeProvider");
            this.ClassificationTypeProvider = classificationTypeProvider;
        }

        public override IClassificationType ClassifyToken(IToken token)
        {
            switch (token.Id)
            {
                case MacrosTokenId.Number:
                    {
                        return ClassificationTypeProvider.Number;
                    }

                // Opening and closing macro tags share one classification.
                case MacrosTokenId.MacrosStart:
                case MacrosTokenId.MacrosEnd:
                    {
                        return ClassificationTypeProvider.Macros;
                    }

                case MacrosTokenId.OpenCurlyBrace:
                case MacrosTokenId.CloseCurlyBrace:
                    {
                        return ClassificationTypeProvider.CurlyBrace;
                    }
                case MacrosTokenId.Field:
                    {
                        return ClassificationTypeProvider.Field;
                    }
                // Both Android ids share one style, although only AndroidKeys opens member lists.
                case MacrosTokenId.AndroidKeys:
                case MacrosTokenId.AndroidKey:
                    {
                        return ClassificationTypeProvider.AndroidKeys;
                    }
                // Anything not matched, such as whitespace, identifiers and operators other than
                // curly braces, gets null.
                default:
                    {
                        if(MacrosTokenId.IsKeyWord(token.Id))
                        {
                            return ClassificationTypeProvider.Keyword;
                        }
                        if (token.Id > MacrosTokenId.KeysStart && token.Id < MacrosTokenId.KeysEnd)
                        {
                            return ClassificationTypeProvider.Keys;
                        }
                        else
                        {
                            return null;
                        }
                    }
            }
        }
    }

    class MacrosTokenTaggerProvider : TaggerProviderBase<MacrosTokenTagger>, ICodeDocumentTaggerProvider
    {
        private MacrosClassificationTypeProvider classificationTypeProviderValue;

        public MacrosTokenTaggerProvider(MacrosClassificationTypeProvider classificationTypeProvider)
        {
            if (classificationTypeProvider == null)
                throw new ArgumentNullException("classificationTypeProvider");

            this.classificationTypeProviderValue = classificationTypeProvider;
        }

        /// <summary>
        /// Serves only tag types that MacrosTokenTagger can satisfy. The tagger is kept as a
        /// singleton in the document's properties under the ITagger&lt;ITokenTag&gt; key, so every
        /// request for one document reuses the same instance.
        /// </summary>
        public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag
        {
            if (typeof(ITagger<T>).IsAssignableFrom(typeof(MacrosTokenTagger)))
            {
                var factory = new TaggerFactory(this, document);
                return (ITagger<T>)document.Properties.GetOrCreateSingleton(typeof(ITagger<ITokenTag>), factory.CreateTagger);
            }

            return null;
        }

        /// <summary>
        /// Captures the provider and document so the tagger is built only when the singleton is
        /// first created.
        /// </summary>
        public class TaggerFactory
        {
            private ICodeDocument documentValue;
            private MacrosTokenTaggerProvider providerValue;

            internal TaggerFactory(MacrosTokenTaggerProvider provider, ICodeDocument document)
            {
                this.providerValue = provider;
                this.documentValue = document;
            }

            public MacrosTokenTagger CreateTagger()
            {
               // Reads the provider's private field directly; this works because the factory is
               // nested inside the provider.
               return new MacrosTokenTagger(documentValue, providerValue.classificationTypeProviderValue);
            }
        }
    }
}
