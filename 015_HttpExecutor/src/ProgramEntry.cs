/// <summary>
/// Entry point that passes the command-line arguments unchanged to BrowserBootstrap.Run.
/// </summary>
internal static class ProgramEntry
{
    private static void Main(string[] args)
    {
        BrowserBootstrap.Run(args);
    }
}
