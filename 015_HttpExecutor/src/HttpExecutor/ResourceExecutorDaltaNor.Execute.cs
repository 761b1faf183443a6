using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using CyneRex.EventArguments.TrafficMonitor;
using CyneRex.InterfacesLibrary.Enums.Http;
using Global.Browser;
using Global.Http;

namespace HttpExecutor
{
    public sealed partial class ResourceExecutorDaltaNor
    {
        public sealed partial class ResourceExecutorZL
        {
            /// <summary>
            /// Выполняет запрос Data клиентом из пула и заполняет результаты. Срок - таймаут
            /// запроса и ещё 10% (свыше 30 с - ещё 3 с); по его истечении запрос прерывается.
            /// </summary>
            public void Execute()
            {
                var connection = HttpConnectionPoolDaltaNor.Instance.GetHttp(Data);
                var wait = Data.Timeout > 30000 ? Data.Timeout + 3000 : Data.Timeout + Data.Timeout / 10;
                var cancel = new CancellationTokenSource(wait);
                try
                {
                    var uri = new Uri(Data.TargetAddress);
                    var request = new HttpRequestMessage(Data.PostData == null ? HttpMethod.Get : HttpMethod.Post, uri);
                    if (Data.PostData != null)
                        request.Content = new StringByteContent(Data.PostData);
                    if (!string.IsNullOrEmpty(Data.UserAgent))
                        request.Headers.TryAddWithoutValidation("User-Agent", Data.UserAgent);
                    if (!string.IsNullOrEmpty(Data.Referer))
                        request.Headers.TryAddWithoutValidation("Referer", Data.Referer);
                    var cookieHeader = Data.CookieContainer?.GetCookieHeader(uri);
                    if (!string.IsNullOrEmpty(cookieHeader))
                        request.Headers.TryAddWithoutValidation("Cookie", cookieHeader);
                    foreach (var header in Data.Headers ?? new string[0])
                    {
                        var index = header.IndexOf(':');
                        if (index <= 0)
                            continue;
                        var name = header.Substring(0, index).Trim();
                        var value = header.Substring(index + 1).Trim();
                        if (!request.Headers.TryAddWithoutValidation(name, value))
                            request.Content?.Headers.TryAddWithoutValidation(name, value);
                    }

                    OnRequestNotify(new RequestNotifyEventArgs(), Data);
                    _requestStartTime = DateTime.Now;
                    using (var response = connection.GetClient().SendAsync(request, cancel.Token).Result)
                    {
                        OnResponseNotify(new ResponseNotifyEventArgs(), Data);

                        ResponseCode = (int)response.StatusCode;
                        ResultHeader = "HTTP/" + response.Version + " " + ResponseCode + " " + response.ReasonPhrase + Constants.NewLine +
                            string.Join(Constants.NewLine, response.Headers.Concat(response.Content.Headers).SelectMany(h => h.Value.Select(v => h.Key + ": " + v)));
                        if (response.Headers.TryGetValues("Set-Cookie", out var setCookies))
                            foreach (var setCookie in setCookies)
                            {
                                Data.CookieContainer?.SetCookies(uri, setCookie);
                                _cookies.Add(setCookie.Split(';')[0].Trim());
                            }

                        var body = response.Content.ReadAsByteArrayAsync().Result;
                        if (Data.Responce == ResponceType.PathToFile || Data.Responce == ResponceType.File)
                        {
                            ResultPath = Data.Responce == ResponceType.PathToFile ? GenerateOutputFilename() : GenerateOutputFilenameForTemp();
                            File.WriteAllBytes(ResultPath, body);
                            ResultBytesForParse = body;
                        }
                        else
                        {
                            ResultBytes = body;
                            ResultString = response.Content.ReadAsStringAsync().Result;
                            ResultBytesForParse = Data.Responce == ResponceType.UnicodeString ? Encoding.UTF8.GetBytes(ResultHeader) : body;
                        }
                    }
                }
                catch (Exception e)
                {
                    _log.Debug(e, "Execute " + Data.TargetAddress);
                    IsError = true;
                    Data.IsAborted |= cancel.IsCancellationRequested;
                    ResultError = GenerateErrorText(e);
                }
                finally
                {
                    cancel.Dispose();
                    HttpConnectionPoolDaltaNor.Instance.ReturnHttp(connection, Data);
                    _done = true;
                }
            }
        }
    }
}
