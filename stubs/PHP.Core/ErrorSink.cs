// Stand-in for Phalanger's PHP.Core.ErrorSink: the sink to which the PHP compiler reports its diagnostics.
namespace PHP.Core
{
    public abstract class ErrorSink
    {
        protected abstract bool Add(int id, string message, ErrorSeverity severity, int group, string fullPath, ErrorPosition pos);
    }
}
