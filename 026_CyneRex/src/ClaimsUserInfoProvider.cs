/*
 * Builds client credentials from a principal's claim value, null when that claim is absent, and
 * identity name.
 */
using System.Security.Claims;

internal sealed class ClaimsUserInfoProvider : IPrincipalMapper
{
	public ClientCredentials MapPrincipal(ClaimsPrincipal user)
	{
		var id = ClaimsPrincipalExtensions.GetPrincipalClaim(user)?.Value;

		return new ClientCredentials(
			id,
			user.Identity!.Name);
	}
}
