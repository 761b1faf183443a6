// Stand-in for ActiproSoftware.Text.Parsing.IParseRequestDispatcher: runs the parse requests of
// documents. The stand-in languages make none.
namespace ActiproSoftware.Text.Parsing
{
    public interface IParseRequestDispatcher
    {
    }
}
