using Gecko.Interfaces;

public sealed class PromptServiceComponent : nsIFactory
{
}
