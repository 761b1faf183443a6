using System;
using System.Linq;
using Microsoft.Win32;

namespace Installer.Core.Tests
{
    /// <summary>
    /// Deletes, at the end of a test, what it added of the given HKCU keys: the topmost key of each
    /// path that did not exist at its start.
    /// </summary>
    internal sealed class RegistryCleanup : IDisposable
    {
        private readonly string[] created;

        public RegistryCleanup(params string[] keys)
        {
            created = keys.Select(key =>
            {
                string[] parts = key.Split('\\');
                return Enumerable.Range(1, parts.Length).Select(count => string.Join("\\", parts, 0, count)).FirstOrDefault(path => Registry.CurrentUser.OpenSubKey(path) == null);
            }).Where(path => path != null).Distinct().ToArray();
        }

        public void Dispose()
        {
            foreach (string key in created)
            {
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }
    }
}
