using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

/// <summary>
/// Asks the identity provider's token endpoint, at the address that the resolver gives for the
/// entry, for an access token. A refused request gives null; a server error is thrown by the
/// client's handlers.
/// </summary>
internal sealed class TokenClient : ITokenProvider
{
    private readonly HttpClient _httpClient;
    private readonly IEndpointResolver _endpointResolver;

    public TokenClient(HttpClient httpClient, IEndpointResolver endpointResolver)
    {
        _httpClient = httpClient;
        _endpointResolver = endpointResolver;
    }

    /// <summary>
    /// Client credentials: the pair's first string is the client id, its second the secret.
    /// </summary>
    public Task<JwtSecurityToken> GetToken(StringPair credentials, CancellationToken cancellationToken)
    {
        return RequestToken(credentials, new Dictionary<string, string>
        {
            ["grant_type"] = "client_credentials",
            ["client_id"] = credentials.GetFirst(),
            ["client_secret"] = credentials.GetSecond(),
        }, cancellationToken);
    }

    public Task<JwtSecurityToken> GetToken(ResourceOwnerCredentials credentials, CancellationToken cancellationToken)
    {
        return GetTokenWithParameters(credentials, null, null, null, cancellationToken);
    }

    /// <summary>
    /// Resource owner password, with the client id, the client secret and the scope where given.
    /// </summary>
    public Task<JwtSecurityToken> GetTokenWithParameters(ResourceOwnerCredentials credentials, string first, string second, string third, CancellationToken cancellationToken)
    {
        return RequestToken(credentials, new Dictionary<string, string>
        {
            ["grant_type"] = "password",
            ["username"] = credentials.GetUserName(),
            ["password"] = credentials.GetPassword(),
            ["client_id"] = first,
            ["client_secret"] = second,
            ["scope"] = third,
        }, cancellationToken);
    }

    private async Task<JwtSecurityToken> RequestToken(ConfigEntry entry, Dictionary<string, string> parameters, CancellationToken cancellationToken)
    {
        var content = new FormUrlEncodedContent(parameters.Where(x => x.Value != null));
        using (var response = await _httpClient.PostAsync(_endpointResolver.Resolve(entry), content, cancellationToken))
        {
            if (!response.IsSuccessStatusCode)
                return null;
            var body = JObject.Parse(await response.Content.ReadAsStringAsync());
            return new JwtSecurityToken((string)body["access_token"]);
        }
    }
}
