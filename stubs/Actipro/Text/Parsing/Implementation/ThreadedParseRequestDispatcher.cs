// Stand-in for ActiproSoftware.Text.Parsing.Implementation.ThreadedParseRequestDispatcher, which
// parses on worker threads; the stand-in languages make no parse requests, so it starts none.
namespace ActiproSoftware.Text.Parsing.Implementation
{
    public class ThreadedParseRequestDispatcher : IParseRequestDispatcher
    {
    }
}
