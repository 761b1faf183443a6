using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Posts analytics batches as JSON to its client's base address.
/// </summary>
internal sealed class TokenApiClient
{
    private readonly HttpClient _httpClient;

    public TokenApiClient(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    /// <summary>
    /// A status other than success throws, so the caller counts the batch as failed.
    /// </summary>
    public async Task RequestTokenAsync(RequestBody requestBody, CancellationToken cancellationToken)
    {
        var content = new StringContent(JsonHelper.Serialize(requestBody), Encoding.UTF8, "application/json");
        using (var response = await _httpClient.PostAsync(_httpClient.BaseAddress, content, cancellationToken))
        {
            response.EnsureSuccessStatusCode();
        }
    }
}
