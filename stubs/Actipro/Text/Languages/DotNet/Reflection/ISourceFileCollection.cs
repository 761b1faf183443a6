// Stand-in for the source files of an ActiproSoftware.Text.Languages.DotNet.Reflection project
// assembly: code queued for parsing by key. The stand-in keeps the code; nothing parses it.
namespace ActiproSoftware.Text.Languages.DotNet.Reflection
{
    public interface ISourceFileCollection
    {
        void QueueCode(ISyntaxLanguage language, string key, string code);

        bool Remove(string key);
    }
}
