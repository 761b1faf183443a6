// Stand-in for Microsoft.Owin.Cors' UseCors: answers CORS preflight requests and marks the
// responses to cross-origin requests as allowed, as the options say.
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Owin.Cors;

namespace Owin
{
    public static class CorsExtensions
    {
        public static IAppBuilder UseCors(this IAppBuilder app, CorsOptions options)
        {
            return app.Use(new CorsHandler(options));
        }

        private class CorsHandler : DelegatingHandler
        {
            private readonly CorsOptions _options;

            public CorsHandler(CorsOptions options)
            {
                _options = options;
            }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                if (!request.Headers.TryGetValues("Origin", out var origins) || !_options.AllowAnyOrigin)
                    return await base.SendAsync(request, cancellationToken);

                HttpResponseMessage response;
                if (request.Method == HttpMethod.Options && request.Headers.Contains("Access-Control-Request-Method"))
                {
                    response = new HttpResponseMessage(HttpStatusCode.OK);
                    response.Headers.Add("Access-Control-Allow-Methods", request.Headers.GetValues("Access-Control-Request-Method"));
                    if (request.Headers.TryGetValues("Access-Control-Request-Headers", out var headers))
                        response.Headers.Add("Access-Control-Allow-Headers", headers);
                }
                else
                {
                    response = await base.SendAsync(request, cancellationToken);
                }
                response.Headers.Add("Access-Control-Allow-Origin", origins.First());
                return response;
            }
        }
    }
}
