// Stand-in for Phalanger's PHP.Core.ErrorSeverity: how serious a compiler diagnostic is.
namespace PHP.Core
{
    public enum ErrorSeverity
    {
        Warning,
        Error,
        FatalError
    }
}
