using System;
using System.IO;
using System.Text;
using CyneRex.EventArguments.TrafficMonitor;
using CyneRex.InterfacesLibrary.Enums.Http;
using Global.Browser;
using Global.Http;

namespace HttpExecutor
{
    public sealed partial class ResourceExecutorChilkat
    {
        public sealed partial class ResourceExecutorCK
        {
            /// <summary>
            /// Выполняет запрос Data клиентом из пула и заполняет результаты; файл тела пишется
            /// сначала во временный, после ответа переносится под своё имя.
            /// </summary>
            public void Execute()
            {
                var connection = HttpConnectionPoolChilkat.Instance.GetHttp(Data);
                var client = connection.GetClient();
                var toFile = Data.Responce == ResponceType.PathToFile || Data.Responce == ResponceType.File;
                try
                {
                    var uri = new Uri(Data.TargetAddress);
                    requestBuilder = new StringBuilder();
                    client.ProxyDomain = Data.ProxyAddress;
                    client.ProxyPort = Data.ProxyPort;
                    client.ProxyLogin = Data.ProxyLogin;
                    client.ProxyPassword = Data.ProxyPassword;
                    client.HeartbeatMs = 100;
                    client.OnAbortCheck += OnAbortCheck;
                    client.OnProgressInfo += OnProgressInfo;
                    client.StreamResponseBodyPath = toFile ? TmpResultPath = MakePartFilePath() : null;

                    http = new Chilkat.HttpRequest { HttpVerb = Data.PostData == null ? "GET" : "POST", Path = uri.PathAndQuery };
                    if (!string.IsNullOrEmpty(Data.UserAgent))
                        http.AddHeader("User-Agent", Data.UserAgent);
                    if (!string.IsNullOrEmpty(Data.Referer))
                        http.AddHeader("Referer", Data.Referer);
                    var cookieHeader = Data.CookieContainer?.GetCookieHeader(uri);
                    if (!string.IsNullOrEmpty(cookieHeader))
                        http.AddHeader("Cookie", cookieHeader);
                    foreach (var header in Data.Headers ?? new string[0])
                    {
                        var index = header.IndexOf(':');
                        if (index > 0)
                            http.AddHeader(header.Substring(0, index).Trim(), header.Substring(index + 1).Trim());
                    }
                    if (Data.PostData != null)
                        http.LoadBodyFromString(Data.PostData, "utf-8");

                    _haveRequest(new RequestNotifyEventArgs(), Data);
                    _timerBegin = DateTime.Now;
                    resp = client.SynchronousRequest(uri.Host, uri.Port, uri.Scheme == Uri.UriSchemeHttps, http);
                    if (resp == null)
                    {
                        IsError = true;
                        ResultError = client.LastErrorText;
                        return;
                    }
                    OnResponseNotify(new ResponseNotifyEventArgs(), Data);

                    ResponseCode = resp.StatusCode;
                    ResultHeader = (resp.StatusLine + Constants.NewLine + resp.Header).TrimEnd();
                    for (var i = 0; i < resp.NumHeaderFields; i++)
                    {
                        if (!resp.GetHeaderName(i).Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase))
                            continue;
                        Data.CookieContainer?.SetCookies(uri, resp.GetHeaderValue(i));
                        _cookieStrings.Add(resp.GetHeaderValue(i).Split(';')[0].Trim());
                    }

                    if (toFile)
                    {
                        ResultPath = BuildDownloadFilePath();
                        File.Move(TmpResultPath, ResultPath);
                        ResponseBytes = Data.NeedReturnResultBytes ? File.ReadAllBytes(ResultPath) : null;
                    }
                    else
                    {
                        ResultBytes = resp.Body;
                        ResultString = resp.BodyStr;
                        ResponseBytes = Data.Responce == ResponceType.UnicodeString ? Encoding.UTF8.GetBytes(ResultHeader) : resp.Body;
                    }
                }
                catch (Exception e)
                {
                    logger.Debug(e, "Execute " + Data.TargetAddress);
                    IsError = true;
                    ResultError = e.Message;
                }
                finally
                {
                    client.OnAbortCheck -= OnAbortCheck;
                    client.OnProgressInfo -= OnProgressInfo;
                    if (toFile && File.Exists(TmpResultPath))
                        File.Delete(TmpResultPath);
                    HttpConnectionPoolChilkat.Instance.ReturnHttp(connection, Data);
                    _isCompleted = true;
                }
            }
        }
    }
}
