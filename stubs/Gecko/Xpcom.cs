// Stand-in for Geckofx (the Gecko engine for WinForms), only what 005's PromptFactoryProxy calls.
// No XPCOM engine runs here, so no service is found.
namespace Gecko
{
    public static class Xpcom
    {
        public static T GetService<T>(string contractId)
        {
            return default(T);
        }
    }
}
