// Stand-in for ActiproSoftware.Text.Parsing.AmbientParseRequestDispatcherProvider: the parse
// request dispatcher of the process.
namespace ActiproSoftware.Text.Parsing
{
    public static class AmbientParseRequestDispatcherProvider
    {
        public static IParseRequestDispatcher Dispatcher { get; set; }
    }
}
