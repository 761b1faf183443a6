// Stand-in for the user-area update server that the product updater asks: an HttpListener on
// 127.0.0.1 serving a folder of installers named <Variant>-<Locale>-v<version>.exe.
// - GET LastVersion.aspx answers, in CRLF lines, the highest version found there (the asking
//   version when there is none), its file date, the newest file date of the folder, the link of
//   its changelog, its download link and size.
// - POST rs/Rs.asmx/GetProductInfo (form fields product, version) answers the text of the
//   folder's file <product>-v<version>.json inside an ASMX <string> element, or
//   {"status":"No data"} when there is no such file.
// - GET download/<name> and files/<name> serve the folder's files, ChunkDelay ms between 64 KiB.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace UserArea
{
    public class UpdateServer : IDisposable
    {
        private readonly string _folder;
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;

        public UpdateServer(string folder)
        {
            _folder = folder;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public string Url { get; }

        public int ChunkDelay { get; set; }

        /// <summary>Method and path of each request served.</summary>
        public List<string> Requests { get; } = new List<string>();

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
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath;
            lock (Requests)
            {
                Requests.Add(request.HttpMethod + " " + path);
            }
            try
            {
                using (var response = context.Response)
                {
                    if (request.HttpMethod == "GET" && path == "/LastVersion.aspx")
                    {
                        Write(response, LastVersion(request.QueryString["version"]));
                    }
                    else if (request.HttpMethod == "POST" && path == "/rs/Rs.asmx/GetProductInfo")
                    {
                        string body;
                        using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        {
                            body = reader.ReadToEnd();
                        }
                        var form = HttpUtility.ParseQueryString(body);
                        var file = Path.Combine(_folder, Path.GetFileName($"{form["product"]}-v{form["version"]}.json"));
                        var json = File.Exists(file) ? File.ReadAllText(file) : "{\"status\":\"No data\"}";
                        response.ContentType = "text/xml; charset=utf-8";
                        Write(response, new XDocument(new XElement(XName.Get("string", "http://tempuri.org/"), json)).ToString());
                    }
                    else if (request.HttpMethod == "GET" && (path.StartsWith("/download/") || path.StartsWith("/files/"))
                        && File.Exists(Path.Combine(_folder, Path.GetFileName(path))))
                    {
                        SendFile(response, Path.Combine(_folder, Path.GetFileName(path)));
                    }
                    else
                    {
                        response.StatusCode = 404;
                    }
                }
            }
            catch (Exception)
            {
                // The client went away (a cancelled download).
            }
        }

        private string LastVersion(string asked)
        {
            var last = Directory.GetFiles(_folder, "*-v*.exe")
                .Select(file => new { File = file, Version = Version.TryParse(file.Substring(file.LastIndexOf("-v") + 2).Replace(".exe", ""), out var v) ? v : null })
                .Where(i => i.Version != null)
                .OrderByDescending(i => i.Version)
                .FirstOrDefault();
            var newest = Directory.GetFiles(_folder).Select(File.GetLastWriteTime).DefaultIfEmpty(DateTime.Now).Max();
            if (last == null)
            {
                return string.Join("\r\n", asked, Date(newest), Date(newest), "", "", "0");
            }
            return string.Join("\r\n", last.Version, Date(File.GetLastWriteTime(last.File)), Date(newest), $"{Url}files/changelog-v{last.Version}.txt",
                $"{Url}download/{Path.GetFileName(last.File)}", new FileInfo(last.File).Length);
        }

        private static string Date(DateTime date) => date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

        private static void Write(HttpListenerResponse response, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private void SendFile(HttpListenerResponse response, string file)
        {
            var bytes = File.ReadAllBytes(file);
            response.ContentType = "application/octet-stream";
            response.ContentLength64 = bytes.Length;
            for (var offset = 0; offset < bytes.Length; offset += 65536)
            {
                response.OutputStream.Write(bytes, offset, Math.Min(65536, bytes.Length - offset));
                Thread.Sleep(ChunkDelay);
            }
        }

        public void Dispose()
        {
            _listener.Close();
            _thread.Join(5000);
        }
    }
}
