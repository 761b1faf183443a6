// Stand-in for Swashbuckle.Core's Schema: a Swagger 2.0 schema object, written as JSON with the
// member names as they stand.
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Swashbuckle.Swagger
{
    public class Schema
    {
        [JsonPropertyName("$ref")]
        public string @ref { get; set; }

        public string type { get; set; }

        public string format { get; set; }

        public string description { get; set; }

        [JsonPropertyName("enum")]
        public IList<string> @enum { get; set; }

        public Schema items { get; set; }

        public IDictionary<string, Schema> properties { get; set; }

        public Schema additionalProperties { get; set; }
    }
}
