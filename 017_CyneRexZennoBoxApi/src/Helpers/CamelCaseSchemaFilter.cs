/*
 * Lowercases the first letter of every property name in a Swagger schema by rebuilding its
 * property dictionary.
 */
using System.Collections.Generic;
using Swashbuckle.Swagger;

namespace CyneRex.ZennoBox.Api.Helpers;

public class CamelCaseSchemaFilter : ISchemaFilter
{
    public void Apply(Schema schema, SchemaRegistry schemaRegistry, System.Type type)
    {
        if (schema.properties != null)
        {
            var camel = new Dictionary<string, Schema>();
            foreach (var kvp in schema.properties)
            {
                // For example "TaskId" becomes "taskId"; keys that differ only in first-letter
                // case land on one entry, and the later one wins.
                var newKey = char.ToLowerInvariant(kvp.Key[0]) + kvp.Key.Substring(1);
                camel[newKey] = kvp.Value;
            }
            schema.properties = camel;
        }
    }
}
