using Gecko.Interfaces;

public sealed class PromptFactoryComponent : nsIFactory
{
}
