/*
 * Severity of a BuildMessage, warning or error, with fixed numeric values.
 */
namespace CyneRex.LogLibrary
{
    public enum BuildMessageType
    {
        Warning = 0,
        Error = 1
    }
}
