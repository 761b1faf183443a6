/*
 * Keeps one ContextScope per async flow via AsyncLocal, so GetCurrent sees what SetCurrent stored
 * in the same flow or in a flow that started it.
 */
using System;
using System.Threading;

internal static class AmbientContext
{
    private static readonly AsyncLocal<ContextScope> _current;

    static AmbientContext()
    {
        _current = new AsyncLocal<ContextScope>();
    }

    public static ContextScope? GetCurrent()
    {
        return _current.Value;
    }

    public static void SetCurrent(ContextScope value)
    {
        _current.Value = value;
    }

    /// <summary>
    /// Its Dispose does nothing, and the single shared Instance can stand in wherever a disposable
    /// is required.
    /// </summary>
    internal sealed class NoOpScope : IDisposable
    {
        public static readonly NoOpScope Instance = new NoOpScope();

        public void Dispose()
        {
        }
    }
}
