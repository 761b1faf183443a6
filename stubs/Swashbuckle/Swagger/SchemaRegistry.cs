// Stand-in for Swashbuckle.Core's SchemaRegistry: makes the schema of a .NET type by reflection.
// A class of the API becomes a definition (properties, summary from the XML comments, then the
// schema filters) and is referred to by "#/definitions/<Name>".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Swashbuckle.Swagger
{
    public class SchemaRegistry
    {
        private static readonly Dictionary<Type, string[]> Primitives = new Dictionary<Type, string[]>
        {
            { typeof(bool), new[] { "boolean", null } },
            { typeof(int), new[] { "integer", "int32" } },
            { typeof(long), new[] { "integer", "int64" } },
            { typeof(double), new[] { "number", "double" } },
            { typeof(decimal), new[] { "number", "double" } },
            { typeof(string), new[] { "string", null } },
            { typeof(Guid), new[] { "string", "uuid" } },
            { typeof(DateTime), new[] { "string", "date-time" } },
            { typeof(DateTimeOffset), new[] { "string", "date-time" } }
        };

        private readonly IEnumerable<ISchemaFilter> _schemaFilters;
        private readonly XDocument _xmlComments;

        public SchemaRegistry(IEnumerable<ISchemaFilter> schemaFilters, XDocument xmlComments)
        {
            _schemaFilters = schemaFilters;
            _xmlComments = xmlComments;
            Definitions = new SortedDictionary<string, Schema>();
        }

        public IDictionary<string, Schema> Definitions { get; private set; }

        public Schema GetOrRegister(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (Primitives.TryGetValue(type, out var primitive))
                return new Schema { type = primitive[0], format = primitive[1] };
            if (type.IsEnum)
                return new Schema { type = "string", @enum = Enum.GetNames(type) };

            var dictionary = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>));
            if (dictionary != null)
                return new Schema { type = "object", additionalProperties = GetOrRegister(dictionary.GetGenericArguments()[1]) };
            if (typeof(IEnumerable).IsAssignableFrom(type))
            {
                var item = type.IsArray ? type.GetElementType() : type.GetGenericArguments().FirstOrDefault() ?? typeof(object);
                return new Schema { type = "array", items = GetOrRegister(item) };
            }
            if (type.Assembly == typeof(object).Assembly)
                return new Schema { type = "object" };

            if (!Definitions.ContainsKey(type.Name))
            {
                var schema = new Schema { type = "object", description = Summary("T:" + XmlName(type)), properties = new Dictionary<string, Schema>() };
                Definitions[type.Name] = schema;
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    var propertySchema = GetOrRegister(property.PropertyType);
                    propertySchema.description = Summary("P:" + XmlName(type) + "." + property.Name);
                    schema.properties[property.Name] = propertySchema;
                }
                foreach (var filter in _schemaFilters)
                    filter.Apply(schema, this, type);
            }
            return new Schema { @ref = "#/definitions/" + type.Name };
        }

        private static string XmlName(Type type)
        {
            return type.FullName.Replace('+', '.');
        }

        private string Summary(string member)
        {
            var summary = _xmlComments?.Descendants("member")
                .FirstOrDefault(m => (string)m.Attribute("name") == member)?.Element("summary");
            return summary == null ? null : Regex.Replace(summary.Value, @"\s+", " ").Trim();
        }
    }
}
