// Stand-in for Geckofx (the Gecko engine for WinForms), only what 005's PromptFactoryProxy calls.
// No XPCOM engine runs here, so there is no component registrar to register a factory with.
using Gecko.Interfaces;

namespace Gecko.Services
{
    public static class BaseNsFactory<T> where T : nsIFactory, new()
    {
        public static void Register()
        {
        }
    }
}
