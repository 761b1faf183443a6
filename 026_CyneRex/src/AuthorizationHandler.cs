/*
 * HTTP pipeline step that fetches a token before every request and sets it as the Authorization
 * header under a fixed scheme string. When no token comes back, it returns an empty 200 OK
 * response itself and the request is never passed on.
 */
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CyneRex.OpenMetrics.Autorization;

internal sealed class AuthorizationHandler : DelegatingHandler {
  private readonly ITokenGenerator tokenGenerator;

  public AuthorizationHandler(ITokenGenerator pGenerator) {
    this.tokenGenerator = pGenerator;
  }

  protected override async Task<HttpResponseMessage> SendAsync(
    HttpRequestMessage pRequest,
    CancellationToken pCancellationToken) {
    string token = await tokenGenerator.GetToken();
    if (token == null)
      return await Task.FromResult<HttpResponseMessage>(new HttpResponseMessage() {
        StatusCode = HttpStatusCode.OK
      });
    pRequest.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(EncodedStrings.GetString(1369972703), token);
    return await base.SendAsync(pRequest, pCancellationToken);
  }
}
