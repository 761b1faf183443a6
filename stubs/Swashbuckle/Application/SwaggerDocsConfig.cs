// Stand-in for Swashbuckle.Core's SwaggerDocsConfig: what EnableSwagger writes into the document.
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Swashbuckle.Swagger;

namespace Swashbuckle.Application
{
    public class SwaggerDocsConfig
    {
        internal string Version { get; private set; } = "v1";

        internal string Title { get; private set; }

        internal XDocument XmlComments { get; private set; }

        internal List<ISchemaFilter> SchemaFilters { get; } = new List<ISchemaFilter>();

        public void SingleApiVersion(string version, string title)
        {
            Version = version;
            Title = title;
        }

        public void IncludeXmlComments(string filePath)
        {
            if (File.Exists(filePath))
                XmlComments = XDocument.Load(filePath);
        }

        public void SchemaFilter<TFilter>() where TFilter : ISchemaFilter, new()
        {
            SchemaFilters.Add(new TFilter());
        }
    }
}
