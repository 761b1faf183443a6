// Stand-in for the source file collection class of ActiproSoftware.Text.Languages.DotNet.
using System.Collections.Generic;
using ActiproSoftware.Text.Languages.DotNet.Reflection;

namespace ActiproSoftware.Text.Languages.DotNet
{
    internal class SourceFileCollection : ISourceFileCollection
    {
        private readonly Dictionary<string, string> _code = new Dictionary<string, string>();

        public void QueueCode(ISyntaxLanguage language, string key, string code) => _code[key] = code;

        public bool Remove(string key) => _code.Remove(key);
    }
}
