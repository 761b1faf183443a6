/*
 * Answers runtime resource-resolve requests raised by this assembly by looking the requested name
 * up in a table built once from an encoded string. RegisterResolver must run first to hook the
 * event. The table is then built lazily under a lock, and a matching name is handed to its
 * AssemblyEntry, whose loader tries AssemblyLoader and falls back to Assembly.Load.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

internal static partial class AssemblyResolver {
  private static readonly Assembly ownAssembly;
  private static volatile System.Collections.Generic.Dictionary<string, AssemblyResolver.AssemblyEntry> map;
  /// <summary>
  /// Per thread, so a load inside Resolve that raises the event again on the same thread gets null
  /// instead of recursing.
  /// </summary>
  [ThreadStatic]
  private static bool resolving;

  static AssemblyResolver() {
    AssemblyResolver.ownAssembly = typeof (AssemblyResolver).Assembly;
  }

  internal static void RegisterResolver() {
    AppDomain.CurrentDomain.ResourceResolve += new ResolveEventHandler(AssemblyResolver.OnResourceResolve);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static Assembly OnResourceResolve(object pSender, ResolveEventArgs pArgs) {
    return !(pArgs.RequestingAssembly == AssemblyResolver.ownAssembly) || AssemblyResolver.resolving ? null : AssemblyResolver.Resolve(pArgs.Name);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private static Assembly Resolve(string pName) {
    AssemblyResolver.resolving = true;
    try {
      AssemblyResolver.EnsureMap();
      AssemblyResolver.AssemblyEntry entry;
      return AssemblyResolver.map.TryGetValue(pName, out entry) ? entry.GetAssembly() : null;
    } finally {
      AssemblyResolver.resolving = false;
    }
  }

  private static void EnsureMap() {
    if (AssemblyResolver.map != null)
      return;
    // The second null test stops a thread that waited on the lock from rebuilding the table, and
    // the volatile map lets the unlocked first read see a finished dictionary.
    lock (AssemblyResolver.ownAssembly) {
      if (AssemblyResolver.map != null)
        return;
      string str = EncodedStrings.GetString(1369971200);
      string[] entries = str.Split(new char[1] {
        ':'
      });
      var dictionary = new System.Collections.Generic.Dictionary<string, AssemblyResolver.AssemblyEntry>(entries.Length * 2, StringComparer.Ordinal);
      for (int entryIndex = 0; entryIndex < entries.Length; ++entryIndex) {
        string entryText = entries[entryIndex];
        // Each ':'-separated entry reads as file|name|name: the first part is the file to load and
        // each later part is a name mapped to it; Add throws on a repeated name.
        string[] parts = entryText.Split('|');
        var assemblyEntry = new AssemblyResolver.AssemblyEntry(parts[0]);
        for (int partIndex = 1; partIndex < parts.Length; ++partIndex) {
          string name = parts[partIndex];
          dictionary.Add(name, assemblyEntry);
        }
      }
      AssemblyResolver.map = dictionary;
    }
  }
  private sealed partial class AssemblyEntry {
    private readonly string fileName;
    private volatile Assembly assembly;
    internal AssemblyEntry(string pFileNameToTry) {
      this.fileName = pFileNameToTry;
    }
    private static Assembly LoadAssembly(string pFileNameToTry) => AssemblyLoader.LoadAssembly(pFileNameToTry) ?? Assembly.Load(pFileNameToTry);
  }
}
