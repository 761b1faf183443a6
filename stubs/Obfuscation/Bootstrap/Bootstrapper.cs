// Stand-in for the obfuscator's runtime hooks that protected code calls first (the module's
// preload and the per-instance anti-tamper hook): nothing is protected here, so they do nothing.
namespace Bootstrap
{
    public static class Bootstrapper
    {
        public static void PreloadHook()
        {
        }

        public static void AttachInstance(object instance)
        {
        }
    }
}
