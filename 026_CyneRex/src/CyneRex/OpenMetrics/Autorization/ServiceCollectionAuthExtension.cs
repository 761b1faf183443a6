/*
 * Wires authentication into the container. AddOAuth parses the identity provider URL, inserts an
 * error-status handler into the token client's HTTP pipeline, and adds a memory cache plus a
 * singleton token generator. AddOtlpAuth attaches an authorization handler to a separate named
 * client.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace CyneRex.OpenMetrics.Autorization
{
    public static class ServiceCollectionAuthExtension
    {
        public static IServiceCollection AddOAuth(this IServiceCollection services, string url)
        {
            services.AddSingleton<IEndpointResolver, RelativeEmptyUriProvider>();
            // Handlers added with AddHttpMessageHandler must be registered as transient, because
            // the factory builds a fresh handler chain for each pooled handler.
            services.AddTransient<ErrorStatusHandler>();
            var idpOptions = new IdPOptions();
            // new Uri throws if the URL is malformed or relative, so bad configuration fails
            // during registration.
            idpOptions.SetUri(new Uri(url));
            services.AddIdPTokenGetter(idpOptions, c => c.AddHttpMessageHandler<ErrorStatusHandler>());
             
            services.AddMemoryCache();
            services.AddSingleton<ITokenGenerator, TokenProvider>();
            return services;
        }
        
        public static IServiceCollection AddOtlpAuth(this IServiceCollection services)
        {
            // Must be transient for the same reason as the error-status handler.
            services.AddTransient<AuthorizationHandler>();
            services.AddHttpClient(EncodedStrings.GetString(1369972551)).AddHttpMessageHandler<AuthorizationHandler>();
            return services;
        }
    }
}
