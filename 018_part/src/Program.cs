internal static class Program
{
    static void Main(string[] args)
    {
        Launcher.Run(args);
    }
}
