using System.IO;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Languages.CSharp.Implementation;
using CyneRex.SyntaxEditor.DotNetResolver;
using CyneRex.SyntaxEditor.MacrosEditor;
using CyneRex.SyntaxEditor.Types;

namespace CyneRex.SyntaxEditor.Helpers
{
    /// <summary>
    /// Makes the languages of the code editors: those kept as language definitions in the
    /// assembly's resources, and the tie of a C# editor to its project's references.
    /// </summary>
    internal static class LanguageHelper
    {
        /// <summary>
        /// Gives the editor's C# language the project assembly that DotNetResolverCollector keeps for
        /// the project, made on first use. Another language, or a blank id, is left alone.
        /// </summary>
        public static void RegisterCacheForDotNetLanguage(ZSyntaxEditor editor, string projectId)
        {
            if (string.IsNullOrWhiteSpace(projectId) || !(editor.Document.Language is CSharpSyntaxLanguage language))
                return;
            language.RegisterProjectAssembly(DotNetResolverCollector.Add(projectId).Assembly);
        }

        /// <summary>
        /// The language of the definition embedded as Languages\{language}.langdef.
        /// </summary>
        public static ISyntaxLanguage LoadLanguageFromResources(Language language)
        {
            using (Stream stream = typeof(LanguageHelper).Assembly.GetManifestResourceStream($"CyneRex.SyntaxEditor.Languages.{language}.langdef"))
                return new SyntaxLanguageDefinitionSerializer().LoadFromStream(stream);
        }
    }
}
