/*
 * Internal contracts for custom iteration, analytics events, token acquisition, endpoint
 * resolution and health-report filtering. IGenericIterator<T> joins the untyped IIterator with
 * IRefreshable and gives it a typed Current. IItemSequence<T> offers a typed GetEnumerator
 * alongside the untyped GetIterator that IIteratorSource provides.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Diagnostics.HealthChecks;

internal interface ITextTransformer
{
    string Transform(string text);
}

internal interface IItemSequence<T> : IIteratorSource
{
    IGenericIterator<T> GetEnumerator();
}

internal interface ITimeProvider
{
    DateTimeOffset GetTimestamp();
}

internal interface IAnalyticsEvent
{
    string GetDeviceId();
    long GetSessionId();
    IReadOnlyDictionary<string, object> GetEventProperties();
    void SetEventProperties(IReadOnlyDictionary<string, object> properties);
}

internal interface IIteratorSource
{
    IIterator GetIterator();
}

internal interface IStringMapProvider
{
    IReadOnlyDictionary<string, string> Get();
}

internal interface IRefreshable
{
    void Refresh();
}

internal interface IEndpointResolver
{
    /// <summary>
    /// Used together with the identity provider HTTP client when the scoped token client is
    /// created.
    /// </summary>
    Uri Resolve(ConfigEntry entry);
}

internal interface IPrincipalMapper
{
    ClientCredentials MapPrincipal(ClaimsPrincipal principal);
}

internal interface ITokenProvider
{
    Task<JwtSecurityToken> GetToken(StringPair credentials, CancellationToken cancellationToken);
    Task<JwtSecurityToken> GetToken(ResourceOwnerCredentials credentials, CancellationToken cancellationToken);
    Task<JwtSecurityToken> GetTokenWithParameters(ResourceOwnerCredentials credentials, string first, string second, string third, CancellationToken cancellationToken);
}

internal interface IIterator
{
    bool MoveNext();
    object Current();
    void Reset();
}

internal interface IGenericIterator<T> : IIterator, IRefreshable
{
    /// <summary>
    /// new hides the object-returning Current; a caller holding only an IIterator reference gets
    /// the untyped version.
    /// </summary>
    new T Current();
}

internal interface IHealthReportFilter
{
    HealthReport FilterReport(HealthReport report);
}

internal interface IStringPairProvider
{
    (string, string) Get();
}
