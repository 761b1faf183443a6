using System.Security.Claims;

internal static class ClaimsPrincipalExtensions
{
    /// <summary>
    /// The claim that names the user: the name identifier, else the token's subject.
    /// </summary>
    public static Claim GetPrincipalClaim(this ClaimsPrincipal principal)
    {
        return principal.FindFirst(ClaimTypes.NameIdentifier) ?? principal.FindFirst("sub");
    }
}
