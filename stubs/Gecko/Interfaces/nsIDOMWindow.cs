// Stand-in for Geckofx (the Gecko engine for WinForms), only what 005's PromptFactoryProxy calls.
namespace Gecko.Interfaces
{
    public interface nsIDOMWindow
    {
    }
}
