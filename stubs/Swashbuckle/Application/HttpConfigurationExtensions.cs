// Stand-in for Swashbuckle.Core's EnableSwagger: serves a Swagger 2.0 document of the Web API's
// actions, from its ApiExplorer, at swagger/docs/{apiVersion}. No Swagger UI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Swashbuckle.Swagger;

namespace Swashbuckle.Application
{
    public static class HttpConfigurationExtensions
    {
        public static void EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure)
        {
            var config = new SwaggerDocsConfig();
            configure(config);
            httpConfig.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null, new SwaggerDocsHandler(httpConfig, config));
        }

        private class SwaggerDocsHandler : HttpMessageHandler
        {
            private readonly HttpConfiguration _httpConfig;
            private readonly SwaggerDocsConfig _config;

            public SwaggerDocsHandler(HttpConfiguration httpConfig, SwaggerDocsConfig config)
            {
                _httpConfig = httpConfig;
                _config = config;
            }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                if ((string)request.GetRouteData().Values["apiVersion"] != _config.Version)
                    return Task.FromResult(new HttpResponseMessage(HttpStatusCode.NotFound));

                var registry = new SchemaRegistry(_config.SchemaFilters, _config.XmlComments);
                var paths = new SortedDictionary<string, Dictionary<string, object>>();
                foreach (var api in _httpConfig.Services.GetApiExplorer().ApiDescriptions)
                {
                    var path = "/" + api.RelativePath.Split('?')[0];
                    if (!paths.TryGetValue(path, out var operations))
                        paths[path] = operations = new Dictionary<string, object>();
                    var responseType = api.ResponseDescription.ResponseType ?? api.ResponseDescription.DeclaredType;
                    var response = new Dictionary<string, object> { ["description"] = "OK" };
                    if (responseType != null && !typeof(IHttpActionResult).IsAssignableFrom(responseType))
                        response["schema"] = registry.GetOrRegister(responseType);
                    operations[api.HttpMethod.Method.ToLowerInvariant()] = new Dictionary<string, object>
                    {
                        ["tags"] = new[] { api.ActionDescriptor.ControllerDescriptor.ControllerName },
                        ["operationId"] = api.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + api.ActionDescriptor.ActionName,
                        ["parameters"] = api.ParameterDescriptions.Select(p => new Dictionary<string, object>
                        {
                            ["name"] = p.Name,
                            ["in"] = p.Source == ApiParameterSource.FromBody ? "body" : "query",
                            ["required"] = !p.ParameterDescriptor.IsOptional,
                            ["schema"] = registry.GetOrRegister(p.ParameterDescriptor.ParameterType)
                        }).ToArray(),
                        ["responses"] = new Dictionary<string, object> { ["200"] = response }
                    };
                }

                var document = new Dictionary<string, object>
                {
                    ["swagger"] = "2.0",
                    ["info"] = new Dictionary<string, object> { ["version"] = _config.Version, ["title"] = _config.Title },
                    ["host"] = request.RequestUri.Authority,
                    ["paths"] = paths,
                    ["definitions"] = registry.Definitions
                };
                var json = JsonSerializer.Serialize(document, new JsonSerializerOptions { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull, WriteIndented = true });
                return Task.FromResult(new HttpResponseMessage { Content = new StringContent(json, Encoding.UTF8, "application/json") });
            }
        }
    }
}
