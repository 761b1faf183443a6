/*
 * Keeps a process-wide registry of resolvers, one per project id, with ids compared after
 * lowercasing. The static constructor runs on first use of the class. It points the parser's
 * ambient assembly repository at a cache folder under the application's startup path and switches
 * parsing to a threaded dispatcher, so every resolver shares that setup. Add creates or returns a
 * project's resolver, and the forwarding methods look that resolver up and pass the call on.
 * Remove and Clear dispose resolvers as they leave the registry. Calls for an unknown project do
 * nothing and return false or an empty list.
 */
using ActiproSoftware.Text.Languages.DotNet.Reflection;
using ActiproSoftware.Text.Languages.DotNet.Reflection.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyneRex.SyntaxEditor.DotNetResolver
{
    public class DotNetResolverCollector
    {
        /// <summary>
        /// Keys are lowercased project ids, while each resolver keeps the id's original casing as
        /// its assembly name.
        /// </summary>
        private static readonly Dictionary<string, DotNetResolver> _data;
        static DotNetResolverCollector()
        {
            _data = new Dictionary<string, DotNetResolver>();
            // Assembly data is cached on disk under CodeEditor\Cache in the startup folder, and
            // Clear prunes this cache.
            AmbientAssemblyRepositoryProvider.Repository = new FileBasedAssemblyRepository($"{Application.StartupPath}\\CodeEditor\\Cache\\");
            AmbientParseRequestDispatcherProvider.Dispatcher = new ThreadedParseRequestDispatcher();
        }

        public static void Clear()
        {
            // Each resolver is disposed before the dictionary is emptied, so its references are
            // cleared even if a caller still holds it.
            foreach (var item in _data.Values)
            {
                item.Dispose();
            }
            _data?.Clear();
            AmbientAssemblyRepositoryProvider.Repository.PruneCache();
        }

        public static DotNetResolver GetObject(string projectId)
        {
            if (_data != null)
                if (projectId != null)
                {
                    // A null projectId returns null here. The other methods call ToLower on the id
                    // without a check and throw instead.
                    string key = projectId.ToLower();
                    if (_data.TryGetValue(key, out var obj))
                    {
                        return obj;
                    }
                }
            return null;
        }

        public static bool Contains(string projectId)
        {
            if (_data == null) return false;
            return _data.ContainsKey(projectId.ToLower());
        }

        public static DotNetResolver Add(string projectId)
        {
            if (_data != null)
            {
             string key = projectId.ToLower();
                if (_data.TryGetValue(key, out var obj))
                {
                    // An existing resolver is returned unchanged, so Add("Proj") and then
                    // Add("proj") yield the same object, still named "Proj".
                    return obj;
                }
                obj = new DotNetResolver(projectId);
                _data.Add(key, obj);
                return obj;
            }
            return null;
        }

        public static bool Add(string projectId, DotNetResolver dotNetResolver)
        {
            if (_data != null)
            {
                string key = projectId.ToLower();
                // An existing entry is never replaced. In that case false is returned, and the
                // passed resolver stays unregistered and is not disposed.
                if (_data.ContainsKey(key))
                {
                    return false;
                }
                _data.Add(key, dotNetResolver);
                return true;
            }
            return false;
        }

        public static bool Remove(string projectId)
        {
            if (_data != null)
            {
                string key = projectId.ToLower();
                if (!_data.TryGetValue(key, out var obj))
                {
                    return false;
                }
                // The entry is removed first and then disposed, which clears that resolver's
                // references.
                _data.Remove(key);
                obj.Dispose();
                return true;
            }
            return false;
        }

        public static List<string> AddExternalReferencesForSystemAssembly(string projectId, IEnumerable<string> names)
        {
            if (_data != null)
            {
             string key = projectId.ToLower();
                if (!_data.TryGetValue(key, out var obj))
                {
                    // An unknown project gives an empty list, the same result as when no name
                    // could be added.
                    return new List<string>();
                }
                return obj.AddExternalReferencesForSystemAssembly(names);
            }
            return new List<string>();
        }

        public static bool AddExternalReferenceForSystemAssembly(string projectId, string name, string addname = "")
        {
            if (_data != null)
            {
            string key = projectId.ToLower();
                if (!_data.TryGetValue(key, out var obj))
                {
                    return false;
                }
                return obj.AddExternalReferenceForSystemAssembly(name, addname);
            }
            return false;
        }

        public static void AddExternalReferences(string projectId, IEnumerable<string> paths)
        {
            if (_data != null)
            {
            string key = projectId.ToLower();
                if (!_data.TryGetValue(key, out var obj))
                {
                    return;
                }
                obj.AddExternalReferences(paths);
            }
        }

        public static bool AddExternalReference(string projectId, string path)
        {
            if (_data != null)
            {
                string key = projectId.ToLower();
                if (!_data.TryGetValue(key, out var obj))
                {
                    return false;
                }
                return obj.AddExternalReference(path);
            }
            return false;
        }

        public static void AddCode(string projectId, string code)
        {
            if (_data != null)
            {
            string key = projectId.ToLower();
                if (_data.TryGetValue(key, out var obj))
                {
                    // The project id, in its original casing, becomes the source key, so to drop
                    // this code RemoveCode must be given that same id as its key.
                    obj.AddCode(projectId, code);
                }
            }
        }

        public static void RemoveCode(string projectId, string key)
        {
            if (_data != null)
            {
             // The lowercased project id only locates the resolver. The key is passed through
             // unchanged and must match the key used when the code was added.
             string code = projectId.ToLower();
                if (_data.TryGetValue(code, out var obj))
                {
                    obj.RemoveCode(key);
                }
            }
        }

        public static void RemoveExternalReference(string projectId, string name, bool onCompareMatch)
        {
            if (_data != null)
            {
                string key = projectId.ToLower();
                if (_data.TryGetValue(key, out var obj))
                {
                    obj.RemoveExternalReference(name, onCompareMatch);
                }
            }
        }
    }
}
