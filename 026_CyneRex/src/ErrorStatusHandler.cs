/*
 * Passes requests to the inner handler and turns any response with status 500 or above into an
 * HttpRequestException, disposing that response first.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

internal sealed class ErrorStatusHandler : DelegatingHandler {
  protected override async Task<HttpResponseMessage> SendAsync(
    HttpRequestMessage pRequest,
    CancellationToken pCancellationToken) {
    HttpResponseMessage pResponse = await base.SendAsync(pRequest, pCancellationToken);
    try {
      ErrorStatusHandler.EnsureNoServerError(pResponse.StatusCode);
    } catch {
      // The caller never receives the response once the check throws, so it is released here.
      pResponse.Dispose();
      throw;
    }
    return pResponse;
  }

  private static void EnsureNoServerError(HttpStatusCode pStatusCode) {
    // Compared numerically: 503 throws, while 404 is returned normally.
    if (pStatusCode >= HttpStatusCode.InternalServerError)
      throw new HttpRequestException(string.Format(EncodedStrings.GetString(1369972365), pStatusCode), null);
  }
}
