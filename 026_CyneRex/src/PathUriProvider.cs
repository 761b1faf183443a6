/*
 * Builds a relative URI from the entry title between two stored string fragments.
 */
using System;

internal sealed class PathUriProvider : IEndpointResolver
{
	public Uri Resolve(ConfigEntry entry) =>
		new Uri(EncodedStrings.GetString(1369972640) + entry.GetTitle() + EncodedStrings.GetString(1369972629), UriKind.Relative);
}
