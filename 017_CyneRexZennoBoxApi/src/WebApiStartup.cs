/*
 * Locates the XML documentation file named after this assembly, checking the application base
 * directory first and falling back to its bin subfolder.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web.Http;
using System.Web.Http.Dependencies;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Owin;
using Microsoft.Owin.Cors;
using Owin;
using Swashbuckle.Application;
using CyneRex.ZennoBox.Api.Helpers;

namespace CyneRex.ZennoBox.Api;

public partial class WebApiStartup
{
    private static string GetXmlCommentsPath()
    {
        var basePath = AppDomain.CurrentDomain.BaseDirectory;
        var fileName = $"{typeof(WebApiStartup).Assembly.GetName().Name}.XML";

        var candidate1 = System.IO.Path.Combine(basePath, fileName);
        if (System.IO.File.Exists(candidate1))
            return candidate1;

        // This path is returned without an existence check, so the caller receives it even if the
        // file is absent there too.
        return System.IO.Path.Combine(basePath, "bin", fileName);
    }
}
