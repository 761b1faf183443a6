/*
 * Loads embedded data from the executing assembly, either as a byte array from a named resource
 * table or as a raw manifest stream. Both methods swallow any exception and return null instead,
 * so callers must check for null.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;

namespace InstResources
{
    internal class ResourcesProvider
    {
        static readonly ResourceManager manager = new ResourceManager("InstallerNew.Resources.Resources", typeof(ResourcesProvider).Assembly);
        public static byte[] GetResource(string name)
        {
            try
            {
                var result = manager.GetObject(name);
                return (byte[])result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static Stream GetStream(string name)
        {
            try
            {
                var resourceEmbedded = Assembly.GetExecutingAssembly();
                var stream = resourceEmbedded.GetManifestResourceStream(name);
                return stream;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
