/*
 * Attaches key/value context to logging. BeginTrackedScope sets a new ambient scope and opens it
 * on the logger; BeginContextScopes then merges values into it, or, when none is set, opens nested
 * logger scopes and logs a warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.Logging;

using ValueTupleList = System.ValueTuple<string, object>[];

internal static class LoggerScopeExtensions
{
	/// <summary>
	/// scope nesting.
	/// </summary>
	public static IDisposable BeginScopes(this ILogger logger, ValueTupleList valueTupleList) =>
		valueTupleList
			.Select(valueTuple => logger.BeginScope(valueTuple.Item1, valueTuple.Item2)!)
			.Aggregate((nestedScope, innerScope) => nestedScope.Combine(innerScope));

	public static IDisposable BeginTrackedScope(this ILogger logger)
	{
		var scope = new ContextScope();
		AmbientContext.SetCurrent(scope);
		return logger.BeginScope(scope);
	}

	public static IDisposable BeginNamedScope(this ILogger logger, string key, object value) =>
		logger.BeginContextScopes([ValueTuple.Create(key, value)]);

	public static IDisposable BeginContextScopes(this ILogger logger, ValueTupleList valueTupleList)
	{
		if (AmbientContext.GetCurrent() is null)
			return logger.BeginScopes_WithUnscopedWarning(valueTupleList);

		foreach (var (key, value) in valueTupleList)
		{
			AmbientContext.GetCurrent().AddOrUpdate(key, value, (k, existing) =>
			{
				// Object == compares references, so boxed values match through ToString instead:
				// existing 1 with new "1" keeps 1.
				if (existing == value || existing?.ToString() == value?.ToString())
					return existing;
				if (existing is List<object> values)
				{
					values.Add(value);
					return existing;
				}
				// A second distinct value turns the entry into a list: 1 then 2 gives [1, 2].
				return new List<object> { existing, value };
			});
		}
		// Merged values stay in the ambient scope; disposing this handle removes nothing.
		return AmbientContext.NoOpScope.Instance;
	}

	private static IDisposable BeginScopes_WithUnscopedWarning(this ILogger logger, ValueTupleList valueTupleList)
	{
		// An empty tuple array makes the unseeded Aggregate throw.
		var innerScope = logger.BeginScopes(valueTupleList);
		logger.LogWarning("Can not scoping, no data structure in async local.");
		return innerScope;
	}
}
