using System.Collections.Concurrent;

/// <summary>
/// Values of a tracked logger scope, shared through AmbientContext by the scopes opened inside it.
/// </summary>
internal sealed class ContextScope : ConcurrentDictionary<string, object>
{
}
