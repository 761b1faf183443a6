/*
 * Small helpers over HKEY_CURRENT_USER that test whether a key exists, write or read one value,
 * and open all child keys of a given key.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace InstHostWpf.Services
{
    internal static class RegistryActions
    {
        public static bool IsSubKeyExists(string registryPath)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(registryPath, false))
            {
                if (key == null)
                    return false;

                key.Close();
                return true;
            }
        }

        /// <summary>
        /// Returns false without writing when the key is missing and create is false; with create
        /// it builds the key path first, otherwise it opens the existing key writable.
        /// </summary>
        public static bool WriteValueToSubKey(string registryPath, string name, object value, bool create = false)
        {
            if (IsSubKeyExists(registryPath) == false)
            {
                if (create)
                {
                    using (var key = Registry.CurrentUser.CreateSubKey(registryPath))
                    {
                        key.SetValue(name, value);
                        key.Close();
                        return true;
                    }
                }

                return false;
            }

            using (var key = Registry.CurrentUser.OpenSubKey(registryPath, true))
            {
                key.SetValue(name, value);
                key.Close();
                return true;
            }
        }

        /// <summary>
        /// Reads through a read-only handle; the key must exist.
        /// </summary>
        public static object GetSubKeyValue(string registryPath, string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(registryPath))
            {
                var result = key.GetValue(name);
                key.Close();
                return result;
            }
        }

        /// <summary>
        /// Opens each named child read-only, skipping empty names and keys that fail to open; a
        /// null parent gives an empty list, and the returned keys are left open for the caller.
        /// </summary>
        public static List<RegistryKey> GetSubKeys(RegistryKey parent)
        {
            var keys = new List<RegistryKey>();

            if(parent != null)
            {
                foreach(var key in parent.GetSubKeyNames())
                {
                    if(!string.IsNullOrEmpty(key))
                    {
                        var subkey = parent.OpenSubKey(key);

                        if (subkey != null)
                            keys.Add(subkey);
                    }
                }
            }
            return keys;
        }
    }
}
