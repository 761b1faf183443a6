// Stand-in for Swashbuckle.Core's ISchemaFilter: changes the schema made for a type before it is
// written into the Swagger document.
using System;

namespace Swashbuckle.Swagger
{
    public interface ISchemaFilter
    {
        void Apply(Schema schema, SchemaRegistry schemaRegistry, Type type);
    }
}
