// Stand-in for the Baidu Translate web API (api/trans/vip/translate): an HttpListener on
// 127.0.0.1 that checks the form's appid and MD5 sign against the keys it is given and answers
// in the API's JSON form, "translating" each line by reversing it and prefixing the target code.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace BaiduTranslateApi
{
    public class TranslateServer : IDisposable
    {
        private readonly IDictionary<string, string> _keys;
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;

        /// <param name="keys">appid to secret.</param>
        public TranslateServer(IDictionary<string, string> keys)
        {
            _keys = keys;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Url = $"http://127.0.0.1:{port}/api/trans/vip/translate";
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public string Url { get; }

        public int Requests { get; private set; }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Requests++;
                using (var response = context.Response)
                {
                    if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/api/trans/vip/translate")
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                    var bytes = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(Answer(HttpUtility.ParseQueryString(body))));
                    response.ContentType = "application/json; charset=utf-8";
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        private object Answer(NameValueCollection form)
        {
            var names = new[] { "q", "from", "to", "appid", "salt", "sign" };
            if (names.Any(n => string.IsNullOrEmpty(form[n])))
            {
                return Error("54000", "PARAM_FROM_TO_OR_Q_EMPTY");
            }
            if (!_keys.TryGetValue(form["appid"], out var secret))
            {
                return Error("52003", "UNAUTHORIZED USER");
            }
            if (Md5(form["appid"] + form["q"] + form["salt"] + secret) != form["sign"])
            {
                return Error("54001", "Invalid Sign");
            }
            if (form["to"] == "auto")
            {
                return Error("58001", "INVALID_TO_PARAM");
            }
            var from = form["from"] == "auto" ? "en" : form["from"];
            var lines = form["q"].Split('\n').Select(line => new Dictionary<string, object>
            {
                { "src", line },
                { "dst", "[" + form["to"] + "] " + new string(line.Reverse().ToArray()) }
            }).ToArray();
            return new Dictionary<string, object> { { "from", from }, { "to", form["to"] }, { "trans_result", lines } };
        }

        private static object Error(string code, string message)
        {
            return new Dictionary<string, object> { { "error_code", code }, { "error_msg", message } };
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        public void Dispose()
        {
            _listener.Close();
            _thread.Join(5000);
        }
    }
}
