using System.IO;
using System.Net;
using System.Text;
using CyneRex.InterfacesLibrary.Enums.Http;

namespace CyneRex.CommandCenter
{
    public static class ZennoPoster
    {
        /// <summary>
        /// Отправляет POST-запрос и возвращает ответ сервера: строку статуса, заголовки, пустую строку и тело.
        /// Ответ с кодом ошибки HTTP возвращается так же; null, если ответа нет.
        /// </summary>
        public static string HttpPost(string url, string data, string contentType, string proxy, string encoding,
                                      ResponceType responceType, int timeout)
        {
            var enc = Encoding.GetEncoding(string.IsNullOrEmpty(encoding) ? "UTF-8" : encoding);
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = contentType;
            request.Timeout = timeout;
            request.ReadWriteTimeout = timeout;
            if (!string.IsNullOrEmpty(proxy))
            {
                request.Proxy = new WebProxy(proxy);
            }
            HttpWebResponse response;
            try
            {
                var bytes = enc.GetBytes(data ?? "");
                request.ContentLength = bytes.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    return null;
                }
            }
            using (response)
            {
                var sb = new StringBuilder();
                if (responceType == ResponceType.HeadersAndBody)
                {
                    sb.AppendLine($"HTTP/{response.ProtocolVersion} {(int)response.StatusCode} {response.StatusDescription}");
                    foreach (string name in response.Headers.AllKeys)
                    {
                        sb.AppendLine(name + ": " + response.Headers[name]);
                    }
                    sb.AppendLine();
                }
                using (var reader = new StreamReader(response.GetResponseStream(), enc))
                {
                    sb.Append(reader.ReadToEnd());
                }
                return sb.ToString();
            }
        }
    }
}
