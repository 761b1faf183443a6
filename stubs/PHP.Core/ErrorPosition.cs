// Stand-in for Phalanger's PHP.Core.ErrorPosition: where in the source a compiler diagnostic points.
namespace PHP.Core
{
    public struct ErrorPosition
    {
        public int FirstLine;
        public int FirstColumn;
    }
}
