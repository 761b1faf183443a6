using System.Reflection;

internal static partial class AssemblyResolver {
  private sealed partial class AssemblyEntry {
    internal Assembly GetAssembly() {
      if (this.assembly == null) {
        lock (this) {
          if (this.assembly == null)
            this.assembly = AssemblyEntry.LoadAssembly(this.fileName);
        }
      }
      return this.assembly;
    }
  }
}
