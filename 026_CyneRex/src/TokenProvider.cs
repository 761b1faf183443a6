using System;
using System.Threading;
using System.Threading.Tasks;
using CyneRex.OpenMetrics.Autorization;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

/// <summary>
/// Gives the access token for the configured client credentials, kept in the memory cache until
/// the token expires; no token gives null.
/// </summary>
internal sealed class TokenProvider : ITokenGenerator
{
    private const string CacheKey = "TokenProvider.AccessToken";

    private readonly IServiceScopeFactory _scopeFactory;
    private readonly IMemoryCache _cache;
    private readonly IOptions<StringPair> _credentials;

    public TokenProvider(IServiceScopeFactory scopeFactory, IMemoryCache cache, IOptions<StringPair> credentials)
    {
        _scopeFactory = scopeFactory;
        _cache = cache;
        _credentials = credentials;
    }

    public async Task<string> GetToken()
    {
        if (_cache.TryGetValue(CacheKey, out string token))
            return token;

        using (var scope = _scopeFactory.CreateScope())
        {
            var jwt = await scope.ServiceProvider.GetRequiredService<ITokenProvider>().GetToken(_credentials.Value, CancellationToken.None);
            if (jwt == null)
                return null;
            _cache.Set(CacheKey, jwt.RawData, new DateTimeOffset(jwt.ValidTo, TimeSpan.Zero));
            return jwt.RawData;
        }
    }
}
