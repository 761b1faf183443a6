/*
 * Wraps one C# project assembly for the code editor's parser so that references and source text
 * can be added and removed by name, path or key. The constructor registers the assembly with a new
 * C# language object, and later calls change the assembly's reference list and queued source
 * files. Dispose clears the references but leaves the language and the source files in place.
 */
using ActiproSoftware.Text.Languages.CSharp.Implementation;
using ActiproSoftware.Text.Languages.DotNet;
using ActiproSoftware.Text.Languages.DotNet.Reflection;
using ActiproSoftware.Text.Languages.DotNet.Reflection.Implementation;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Utility;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CyneRex.SyntaxEditor.DotNetResolver
{
    public class DotNetResolver : IDisposable
    {
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        private CSharpSyntaxLanguage _language;
     /// <summary>
     /// The project assembly that every reference and code call acts on, created once in the
     /// constructor.
     /// </summary>
     public IProjectAssembly Assembly { get; }
     /// <summary>
     /// Set by AddExternalReferenceForSystemAssembly and reset at the start of each call; true when
     /// the first add attempt of the last call failed.
     /// </summary>
     public bool Error { get; private set; }

     public DotNetResolver(string name)
     {
         Assembly = new CSharpProjectAssembly(name);
         // Each project starts with mscorlib as its only reference.
         Assembly.AssemblyReferences.AddMsCorLib();
         _language = new CSharpSyntaxLanguage();
         // Registration links the assembly to this language object, and code queued later by
         // AddCode is parsed with this same object.
         _language.RegisterProjectAssembly(Assembly);
         Error = false;
     }

     public bool AddExternalReferenceForSystemAssembly(string name, string addName = "")
		{
			Error = false;
			if (string.IsNullOrWhiteSpace(name)) return false;
			if (name.ToLower().Contains("version="))
			{
				name = name.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries)[0];
			}
			var assemblyName = name.Replace(".dll", string.Empty);
			// A name that is already referenced counts as success and leaves Error false.
			if (Assembly.AssemblyReferences.Any(a => a.AssemblyName.Name == assemblyName)) return true;
			var i = Assembly.AssemblyReferences.Add(assemblyName);
			Error = i == null;
			// The fallback name is tried only after the first add returned null. Any exception
			// from it is swallowed and treated as failure.
			if (i == null && !string.IsNullOrWhiteSpace(addName))
			{
				try { i = Assembly.AssemblyReferences.Add(addName); } catch (Exception) { i = null; }
			}
            // Error keeps the first attempt's result, so a failed first add followed by a working
            // fallback returns true while Error stays true.
            if (!Error) Error = i == null;
            return i != null;
        }

        public List<string> AddExternalReferencesForSystemAssembly(IEnumerable<string> names)
        {
            // Where runs lazily, so ToList is what actually performs the adds. The returned list
            // holds the original names, including any .dll suffix, whose add succeeded or which
            // were already present.
            var error = names.Where(s => AddExternalReferenceForSystemAssembly(s.Replace(".dll", string.Empty)));
            return error.ToList();
        }

        public bool AddExternalReference(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return false;
            if (!File.Exists(path)) return false;
            try
            {
                // LoadFile loads the file into the running process. Any exception from loading or
                // adding is logged at debug level and reported as false.
                var a = System.Reflection.Assembly.LoadFile(path);
                Assembly.AssemblyReferences.Add(a);
            }
            catch (Exception e)
            {
                _log.Debug(e, "Error in DotNetResolver.AddExternalReference");
                return false;
            }
            return true;
        }

        public void AddExternalReferences(IEnumerable<string> paths)
        {
            foreach (var path in paths)
            {
                if (string.IsNullOrWhiteSpace(path)) continue;
                // Unlike AddExternalReference, paths are not checked for existence, exceptions are
                // not caught and no result is returned.
                Assembly.AssemblyReferences.AddFrom(path);
            }
        }

        public void AddCode(string key, string code)
        {
            if (string.IsNullOrWhiteSpace(key)) return;
            if (string.IsNullOrWhiteSpace(code)) return;
            // The code is queued for parsing under key, and RemoveCode removes it again when given
            // the same key.
            Assembly.SourceFiles.QueueCode(_language, key, code);
        }

        public void RemoveCode(string key)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(key)) return;
                // Any exception from the removal is swallowed.
                Assembly.SourceFiles.Remove(key);
            }
            catch { }
        }

        public void RemoveExternalReference(string name, bool onCompareMatch)
        {
            if (string.IsNullOrWhiteSpace(name)) return;
            // Without onCompareMatch, the name must equal the reference's simple name exactly.
            // With it, a match needs only one name to contain the other, so "System" matches
            // "System.Xml". In both cases only the first match is removed.
            if (!onCompareMatch)
            {
                var reference = Assembly.AssemblyReferences.FirstOrDefault(a => a.AssemblyName.Name == name);
                if (reference != null)
                {
                    Assembly.AssemblyReferences.Remove(reference);
                }
            }
            else
            {
                var reference = Assembly.AssemblyReferences.FirstOrDefault(a => a.AssemblyName.Name.Contains(name) || name.Contains(a.AssemblyName.Name));
                if (reference != null)
                {
                    Assembly.AssemblyReferences.Remove(reference);
                }
            }
        }

        public void Dispose()
        {
            Assembly.AssemblyReferences.Clear();
        }
    }
}
