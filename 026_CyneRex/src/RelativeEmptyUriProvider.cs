/*
 * Resolves every entry to an empty relative URI, ignoring the entry.
 */
using System;

internal sealed class RelativeEmptyUriProvider : IEndpointResolver
{
	public Uri Resolve(ConfigEntry entry) =>
		new Uri(string.Empty, UriKind.Relative);
}
