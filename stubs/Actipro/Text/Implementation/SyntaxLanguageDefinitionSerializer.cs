// Stand-in for ActiproSoftware.Text.Implementation.SyntaxLanguageDefinitionSerializer, which reads a
// language from a language definition (.langdef) file. The stand-in reads two attributes of the
// root element: LanguageKey, the language's key, and LineCommentDelimiter, the delimiter its lines
// are commented with. It reads no lexer, so the language's text is not coloured.
using System.IO;
using System.Xml.Linq;

namespace ActiproSoftware.Text.Implementation
{
    public class SyntaxLanguageDefinitionSerializer
    {
        public ISyntaxLanguage LoadFromStream(Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            SyntaxLanguage language = new SyntaxLanguage((string)root.Attribute("LanguageKey"));
            string delimiter = (string)root.Attribute("LineCommentDelimiter");
            if (delimiter != null)
                language.RegisterService(new LineCommenter(delimiter));
            return language;
        }
    }
}
