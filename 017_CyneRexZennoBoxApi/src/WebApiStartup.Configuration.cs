using System;
using System.Web.Http;
using Microsoft.Owin.Cors;
using Owin;
using Swashbuckle.Application;
using CyneRex.ZennoBox.Api.Helpers;

namespace CyneRex.ZennoBox.Api;

public partial class WebApiStartup
{
    private readonly IServiceProvider _serviceProvider;

    /// <summary>
    /// The provider holds the services and controllers that AddZennoBoxApi registered.
    /// </summary>
    public WebApiStartup(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    /// <summary>
    /// Serves the controllers' routes with System.Text.Json, the event stream at "/sse", the Swagger
    /// document at swagger/docs/v1, and answers requests from any origin.
    /// </summary>
    public void Configuration(IAppBuilder app)
    {
        var config = new HttpConfiguration();
        config.MapHttpAttributeRoutes();
        config.Formatters.Clear();
        config.Formatters.Add(new TaskTextJsonFormatter());
        config.MessageHandlers.Add(new TaskSseMessageHandler());
        config.DependencyResolver = new DefaultDependencyResolver(_serviceProvider);
        config.EnableSwagger(c =>
        {
            c.SingleApiVersion("v1", typeof(WebApiStartup).Assembly.GetName().Name);
            c.IncludeXmlComments(GetXmlCommentsPath());
            c.SchemaFilter<CamelCaseSchemaFilter>();
        });

        app.UseCors(CorsOptions.AllowAll);
        app.UseWebApi(config);
    }
}
