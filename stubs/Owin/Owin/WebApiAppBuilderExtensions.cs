// Stand-in for the Web API OWIN adapter (Microsoft.AspNet.WebApi.Owin): ends the pipeline with
// Web API's HttpServer over the given configuration.
using System.Web.Http;

namespace Owin
{
    public static class WebApiAppBuilderExtensions
    {
        public static IAppBuilder UseWebApi(this IAppBuilder builder, HttpConfiguration configuration)
        {
            return builder.Use(new HttpServer(configuration));
        }
    }
}
