/*
 * Web API media-type formatter that reads and writes every type with System.Text.Json for
 * application/json bodies. Without caller options it reads names case-insensitively, writes
 * camelCase indented output, omits null values, and writes enums as their names.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace CyneRex.ZennoBox.Api;

public class TaskTextJsonFormatter: MediaTypeFormatter
{
    private readonly JsonSerializerOptions _options;

    public TaskTextJsonFormatter(JsonSerializerOptions? options = null)
    {
        SupportedMediaTypes.Add(new MediaTypeHeaderValue("application/json"));
        // Supplied options replace all of these defaults; none of them are merged in.
        _options = options ?? new JsonSerializerOptions()
        { 
            PropertyNameCaseInsensitive = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            WriteIndented = true,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            Converters                = { new JsonStringEnumConverter() }
        };
    }

    /// <summary>
    /// Returning true for every type means this formatter never declines a type on its own.
    /// </summary>
    public override bool CanReadType(Type type)  => true;
    public override bool CanWriteType(Type type) => true;

    /// <summary>
    /// An empty body makes DeserializeAsync throw a JsonException rather than return null.
    /// </summary>
    public override async Task<object?> ReadFromStreamAsync(Type type, Stream readStream, HttpContent content, IFormatterLogger? formatterLogger)
        => await JsonSerializer.DeserializeAsync(readStream, type, _options);

    public override async Task WriteToStreamAsync(Type type, object? value, Stream writeStream, HttpContent content, TransportContext? transportContext)
        => await JsonSerializer.SerializeAsync(writeStream, value, type, _options);
}
