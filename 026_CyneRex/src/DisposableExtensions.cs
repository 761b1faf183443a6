/*
 * Chains two disposables into one handle that releases both.
 */
using System;

internal static class DisposableExtensions
{
	public static IDisposable Combine(this IDisposable first, IDisposable second) =>
		new CombinedDisposable(first, second);

	private sealed class CombinedDisposable : IDisposable
	{
		private readonly IDisposable _first;
		private readonly IDisposable _second;

		public CombinedDisposable(IDisposable first, IDisposable second)
		{
			_first = first;
			_second = second;
		}

		public void Dispose()
		{
			// Reverse order: the later one goes first, so nested scopes close innermost first;
			// null members are skipped.
			_second?.Dispose();
			_first?.Dispose();
		}
	}
}
