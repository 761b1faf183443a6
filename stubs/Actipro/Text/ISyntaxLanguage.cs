// Stand-in for ActiproSoftware.Text.ISyntaxLanguage: a language, made of the services (lexer,
// taggers, providers, event sinks) registered on it.
using System;
using System.Collections.Generic;

namespace ActiproSoftware.Text
{
    public interface ISyntaxLanguage
    {
        string Key { get; }

        object GetService(Type serviceType);

        void RegisterService<T>(T service) where T : class;

        T GetService<T>() where T : class;

        IEnumerable<T> GetServices<T>() where T : class;
    }
}
