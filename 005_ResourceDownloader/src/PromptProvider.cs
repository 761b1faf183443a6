using System.Runtime.InteropServices;

[ComVisible(true)]
public class PromptProvider
{
}
