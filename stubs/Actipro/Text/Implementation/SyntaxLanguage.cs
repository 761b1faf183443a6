// Stand-in for ActiproSoftware.Text.Implementation.SyntaxLanguage: a language made of the services
// registered on it, each under a type; a service asked for by another type is the first one of
// that type.
using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text.Lexing;

namespace ActiproSoftware.Text.Implementation
{
    public class SyntaxLanguage : ISyntaxLanguage
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public SyntaxLanguage(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public void RegisterService<T>(T service) where T : class
        {
            _services[typeof(T)] = service;
        }

        public void RegisterLexer(ILexer lexer)
        {
            RegisterService(lexer);
        }

        public object GetService(Type serviceType)
        {
            return _services.TryGetValue(serviceType, out object service) ? service : _services.Values.FirstOrDefault(serviceType.IsInstanceOfType);
        }

        public T GetService<T>() where T : class => (T)GetService(typeof(T));

        public IEnumerable<T> GetServices<T>() where T : class => _services.Values.OfType<T>().Distinct();
    }
}
