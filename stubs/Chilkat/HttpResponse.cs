// Stand-in for Chilkat's HTTP response (Chilkat.HttpResponse): status, header fields and body
// of a response received by Chilkat.Http.
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;

namespace Chilkat
{
    public class HttpResponse
    {
        private readonly List<KeyValuePair<string, string>> _fields;

        internal HttpResponse(HttpResponseMessage response, byte[] body)
        {
            StatusCode = (int)response.StatusCode;
            StatusLine = "HTTP/" + response.Version + " " + StatusCode + " " + response.ReasonPhrase;
            _fields = response.Headers.Concat(response.Content.Headers)
                .SelectMany(h => h.Value.Select(v => new KeyValuePair<string, string>(h.Key, v))).ToList();
            Body = body;
            var charset = response.Content.Headers.ContentType?.CharSet;
            BodyStr = (string.IsNullOrEmpty(charset) ? Encoding.UTF8 : Encoding.GetEncoding(charset.Trim('"'))).GetString(body);
        }

        public int StatusCode { get; }

        public string StatusLine { get; }

        /// <summary>
        /// The header fields, one "Name: value" a line, without the status line.
        /// </summary>
        public string Header
        {
            get { return string.Concat(_fields.Select(f => f.Key + ": " + f.Value + "\r\n")); }
        }

        public int NumHeaderFields
        {
            get { return _fields.Count; }
        }

        public string GetHeaderName(int index)
        {
            return _fields[index].Key;
        }

        public string GetHeaderValue(int index)
        {
            return _fields[index].Value;
        }

        public byte[] Body { get; }

        public string BodyStr { get; }
    }
}
