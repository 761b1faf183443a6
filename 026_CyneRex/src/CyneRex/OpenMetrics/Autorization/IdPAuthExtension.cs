/*
 * Registers a named HTTP client for the identity provider and a scoped token client built on top
 * of it. IdPOptions carries the base address and the handler lifetime. The caller's builder
 * callback runs before the lifetime is set. The token client factory asks IHttpClientFactory for a
 * client under the same name, so it gets the same base address and handlers.
 */
using System;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;

namespace CyneRex.OpenMetrics.Autorization
{
    public class IdPOptions
    {
        /// <summary>
        /// Pooled message handlers are recycled after two minutes.
        /// </summary>
        internal TimeSpan HandlerLifetime = TimeSpan.FromMinutes(2);

        public Uri Uri { get; private set; }

        internal void SetUri(Uri uri) => Uri = uri;
    }

    public static class IdPTokenGetterExtension
    {
        public static IServiceCollection AddIdPTokenGetter(this IServiceCollection services, IdPOptions options, Action<IHttpClientBuilder> httpClientBuilderOptions = null)
        {
            var builder = services.AddHttpClient(EncodedStrings.GetString(1369972560), client => { client.BaseAddress = options.Uri; });

            // Runs first so the caller can add message handlers, such as the error-status handler,
            // to this client's pipeline.
            httpClientBuilderOptions?.Invoke(builder);
            builder.SetHandlerLifetime(options.HandlerLifetime);

            services.AddScoped<ITokenProvider>(x =>
            {
                var client = x.GetRequiredService<IHttpClientFactory>().CreateClient(EncodedStrings.GetString(1369972560));
                // IEndpointResolver must already be registered, or resolving ITokenProvider
                // throws.
                return new TokenClient(client, x.GetRequiredService<IEndpointResolver>());
            });
            return services;
        }
    }
}
