/*
 * Performs one HTTP download for a ParseData request and returns its outcome through out
 * parameters. The outer singleton only forwards to the nested class's static DownloadDirectly.
 * That method builds a fresh nested executor for each call and runs its Execute either inline or
 * through a polled background thread. It then combines header, body, file path, bytes, status code
 * and cookies into the outputs according to Data.Responce. Any exception there becomes empty
 * outputs plus its message. The file-naming helpers build a target path under the downloads folder
 * from the response headers or the request URL.
 */
using global::Global.Browser;
using global::CyneRex.InterfacesLibrary.Enums.Http;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Text;
using System.Threading;
using CyneRex.EventArguments.TrafficMonitor;
using System.Text.RegularExpressions;
using Global.FileSystem;
using System.IO;
using System.Web;
using Global;
using NLog;
namespace HttpExecutor
{
    public sealed partial class ResourceExecutorDaltaNor : IResourceExecutor
    {
        /// <summary>
        /// Shared entry point that holds no state; each call gets its own nested executor, so
        /// concurrent callers do not share request state.
        /// </summary>
        public static readonly ResourceExecutorDaltaNor Instance = new ResourceExecutorDaltaNor();


        public void DownloadDirectly(
            ParseData data,
            out string result,
            out byte[] bytes,
            out int respCode,
            out bool timeoutExpired,
            out string cookie,
            out string error,
            bool needThread = false, 
            bool needDoEvents = false, 
            Func<bool> checkFunc = null  ,
            bool useLegacyMultipartHandler = true
            )
        {
            ResourceExecutorZL.DownloadDirectly(data,
                                                    out result, 
                                                    out bytes,
                                                    out respCode, 
                                                    out timeoutExpired, 
                                                    out cookie, 
                                                    out error, 
                                                    needThread, 
                                                    needDoEvents, 
                                                    checkFunc,
                                                    useLegacyMultipartHandler );

        }

        public sealed partial class ResourceExecutorZL
        {
            private static readonly Logger _log = LogManager.GetCurrentClassLogger();
            private static readonly HttpLogger _httpLogger = new HttpLogger();

            public string TmpResultPath;

            /// <summary>
            /// Copied from the useLegacyMultipartHandler argument before Execute runs.
            /// </summary>
            internal bool UseLegacyMultipart = true;
            public ResourceExecutorZL()
            {
            }

            /// <summary>
            /// Set once in the static constructor: read from settings with a default of false, or
            /// true when no settings object exists.
            /// </summary>
            private static readonly bool _isDevelopMode;

            private static readonly FileHelper FileHelper = new FileHelper();

            private static volatile int _runningCount;

            /// <summary>
            /// Completion flag read by the ExecuteThread wait loop; it is reset to false just
            /// before the worker thread starts.
            /// </summary>
            private bool _done;

            private DateTime _requestStartTime;

            /// <summary>
            /// Cookie strings gathered during the request; ResultCookie joins them in insertion
            /// order.
            /// </summary>
            private readonly List<string> _cookies = new List<string>();

            /// <summary>
            /// Runs once before the class is first used. Field initializers, including the later
            /// _saveAborted = false, run before this body, so the setting read here overrides that
            /// default. Without settings, _saveAborted stays false.
            /// </summary>
            static ResourceExecutorZL()
            {

                if ( GlobalSettings.Settings != null )
                {
                    _isDevelopMode = GlobalSettings.Settings.ReadSetting<bool>("Common", "HLoader", "DevelopMode", false );
                }
                else
                {
                    _isDevelopMode = true;
                }

                if ( GlobalSettings.Settings != null )
                {
                    _saveAborted =  GlobalSettings.Settings.ReadSetting<bool>("Common", "HLoader", "SaveAborted", true);
                }

                // Process-wide: replaces any earlier callback for every request in the process and
                // accepts a server certificate only when there are no SSL policy errors.
                ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None; 
            }

            public bool IsError { get; private set; }

            private string proxyIp = "127.0.0.1";

            private static readonly Regex _reDefaultFilenameFromHeader =
                new Regex(@"((?:(?<=[=-])(?>[^;]*))|(?:(?<=\*)(?>[^\s.]*)'(?>.*)'))(?=(?>\s*)(?:$|;))");

            /// <summary>
            /// Matches an attachment disposition value as a whole; group 1 is a name containing a
            /// dot, with an optional UTF-8'' prefix.
            /// </summary>
            private static readonly Regex _reAttachementFilecheck =
                new Regex(@"^attachment;\s*fileName\*?=(?:UTF-8'')?""?([^*;]+\.[\w""]+)""?;?\s*$");


            private static readonly Regex _contentTypeRegexNamed =
                new Regex(@"^([^(:\s)]+)[^\n]*(?:charset=(?:\""?([^:\n\\]+)[^\s]*\""?))?$");

            /// <summary>
            /// Matches a "Name: value" header line; group 1 is the header name, group 2 the value
            /// up to whitespace, group 3 an optional charset.
            /// </summary>
            private static readonly Regex _contentTypeRegex =
                new Regex(@"^([^(:\s)]+):\s*([^\n\s]*)\s*(?:charset=(?:\""?([^:\n\\]+)[^\s]*\""?))?$");
            
            /// <summary>
            /// Captures the value of a Location header line into the group named location, stopping
            /// at the first CR or LF.
            /// </summary>
            private static readonly Regex _redirectUrlRegex =
                new Regex("\r?\n?Location:\\s*(?<location>[^\r\n]*)");


            public ParseData Data { get; set; }


            public byte[] ResultBytes { get; private set; } = default;

            /// <summary>
            /// Raw bytes kept for combining into ResultBytes when NeedReturnResultBytes is set.
            /// </summary>
            private byte[] ResultBytesForParse { get; set; } = default;

            public int ResponseCode { get; set; }

            public string ResultHeader { get; set; }
  

            public string ResultString { get; set; }

            public string ResultPath { get; set; }

            public string ResultError { get; set; }

            /// <summary>
            /// Joins the collected cookies with "; ", so a=1 and b=2 give "a=1; b=2"; with no
            /// cookies it returns an empty string.
            /// </summary>
            public string ResultCookie
            {
                get
                {
                    var sb = new StringBuilder();
                    foreach (var cookie in _cookies)
                    {
                        if (sb.Length > 0)
                        {
                            sb.Append("; ");
                        }

                        sb.Append(cookie);
                    }

                    return sb.ToString();
                }
            }

            private static bool _saveAborted = false;



            public delegate void AsyncMethodCaller();
            
            public delegate void AsyncMethodCallerThread(bool needDoEvents, DownloadCheck checkFunc);

            /// <summary>
            /// ExecuteThread accepts this delegate type, so DownloadDirectly wraps the caller's
            /// Func&lt;bool&gt; in it.
            /// </summary>
            public delegate bool DownloadCheck();

            /// <summary>
            /// Forwards request and response notifications, with the request data, to the shared
            /// HttpExecutorWorkerService.
            /// </summary>
            protected void OnRequestNotify(RequestNotifyEventArgs e, ParseData data)
            {
                HttpExecutorWorkerService.Instance.HandleRequestNotify(e, data);
            }

            protected void OnResponseNotify(ResponseNotifyEventArgs e, ParseData data)
            {
                HttpExecutorWorkerService.Instance.HandleResponseNotify(e, data);
            }

            /// <summary>
            /// Скачивание данных прямым способом.
            /// </summary>
            public static void DownloadDirectly(ParseData data, out string result, out byte[] bytes, out int respCode, out bool timeoutExpired, out string cookie, out string error, 
                bool needThread = false, bool needDoEvents = false, Func<bool> fCheckFunc = null, bool useLegacyMultipartHandler = true)
            {
                ResourceExecutorDaltaNor.ResourceExecutorZL resourceHttpExecutor = null;
                DownloadCheck downloadCheck = null;


                if (fCheckFunc != null)
                {
                    // Adapts the Func<bool> to DownloadCheck; when no function is given,
                    // downloadCheck stays null and ExecuteThread waits only on its completion
                    // flag.
                    downloadCheck = () => fCheckFunc();
                }
                try
                {
                    // Assigned first so the out parameter has a value before the polling loop
                    // reads it.
                    timeoutExpired = false;

                    resourceHttpExecutor =
                        new ResourceExecutorDaltaNor.ResourceExecutorZL() { Data = data };

                    resourceHttpExecutor.UseLegacyMultipart =
                        useLegacyMultipartHandler;

                    if (needThread)
                    {
                        // Two levels of threading: BeginInvoke runs ExecuteThread on a thread-pool
                        // thread, which in turn starts its own thread for Execute.
                        var caller = new AsyncMethodCallerThread(resourceHttpExecutor.ExecuteThread);
                        var asyncResult = caller.BeginInvoke(needDoEvents, downloadCheck, null, null);

                        // Polls every 50 ms; if Data.IsAborted turns true, the wait ends early and
                        // the call is marked as timed out.
                        while (!asyncResult.IsCompleted && !timeoutExpired)
                        {
                            Thread.Sleep(50);
                            timeoutExpired = resourceHttpExecutor.Data.IsAborted;
                        }

                        // EndInvoke is reached only after normal completion; on abort the caller
                        // returns without waiting, and the results read below are whatever the
                        // executor has set so far.
                        if (!timeoutExpired)
                            caller.EndInvoke(asyncResult);
                    }
                    else
                    {
                        resourceHttpExecutor.Execute();
                        timeoutExpired = resourceHttpExecutor.Data.IsAborted;
                    }

                    // Outputs are filled only when Execute reported no error and produced at least
                    // one of header, body string or file path; otherwise they are empty, zero or
                    // null.
                    if (!resourceHttpExecutor.IsError)
                    {
                        if (!string.IsNullOrEmpty(resourceHttpExecutor.ResultHeader) ||
                            !string.IsNullOrEmpty(resourceHttpExecutor.ResultString) ||
                            !string.IsNullOrEmpty(resourceHttpExecutor.ResultPath))
                        {
                            // Chooses how result is built: PathToFile gives only the path, File
                            // gives header, newline and path, and any other type gives the body
                            // string, prefixed by header and newline when a header exists.
                            switch (resourceHttpExecutor.Data.Responce)
                            {
                                case ResponceType.PathToFile:
                                    {
                                        result = resourceHttpExecutor.ResultPath;
                                        break;
                                    }

                                case ResponceType.File:
                                    {
                                        result = resourceHttpExecutor.ResultHeader +
                                                       Global.Http.Constants.NewLine +
                                                       resourceHttpExecutor.ResultPath;
                                        break;
                                    }
                                default:
                                    {
                                        result = string.IsNullOrEmpty(
                                                       resourceHttpExecutor.ResultHeader)
                                                       ? resourceHttpExecutor.ResultString
                                                       : resourceHttpExecutor.ResultHeader + Global.Http.Constants.NewLine +
                                                         resourceHttpExecutor.ResultString;
                                        break;
                                    }
                            }

                            // With NeedReturnResultBytes, ByteArray and File return a copy of
                            // ResultBytesForParse, and UnicodeString returns ResultBytesForParse,
                            // an ASCII newline, then ResultBytes; other types keep ResultBytes as
                            // Execute left it.
                            if (data.NeedReturnResultBytes)
                                switch (resourceHttpExecutor.Data.Responce)
                                {
                                    case ResponceType.ByteArray:
                                    case ResponceType.File:

                                        resourceHttpExecutor.ResultBytes =
                                            resourceHttpExecutor.ResultBytesForParse.ToArray();
                                        break;
                                    case ResponceType.UnicodeString:
                                        resourceHttpExecutor.ResultBytes = resourceHttpExecutor
                                            .ResultBytesForParse
                                        .Concat(Encoding.ASCII.GetBytes(Global.Http.Constants.NewLine))
                                        .Concat(resourceHttpExecutor.ResultBytes)
                                        .ToArray();
                                        break;
                                }

                            bytes = resourceHttpExecutor.ResultBytes;
                            respCode = resourceHttpExecutor.ResponseCode;
                            // On success cookie is null unless NeedReturnResultCookie is set,
                            // whereas the empty and error paths give an empty string, so callers
                            // meet both values.
                            cookie = data.NeedReturnResultCookie
                                         ? resourceHttpExecutor.ResultCookie
                                         : null;


                        }
                        else
                        {
                            result = string.Empty;
                            bytes = null;
                            respCode = 0;
                            cookie = string.Empty;
                        }
                    }
                    else
                    {
                        result = string.Empty;
                        bytes = null;
                        respCode = 0;
                        cookie = string.Empty;
                    }

                    // Copied on both the success and the IsError path, so an error text can come
                    // with empty outputs.
                    error = resourceHttpExecutor.ResultError;
                }
                catch (Exception e)
                {
                    // A null data counts as timed out; every out parameter is set here because the
                    // exception can leave them unassigned.
                    timeoutExpired = data == null || data.IsAborted;
                    result = string.Empty;
                    bytes = null;
                    respCode = 0;
                    cookie = string.Empty;
                    error = e.Message;
                }
            }


            /// <summary>
            /// Обработка в отдельном потоке.
            /// Главный поток, по окончании обработки, заберет результаты из свойств объекта.
            /// </summary>
            public void ExecuteThread(bool needDoEvents = false, DownloadCheck checkFunc = null)
            {
                _done = false; // Это означает, что обработка еще идет...

                // The thread is not joined: ExecuteThread returns as soon as the loop ends, even
                // while Execute is still running after checkFunc returned true.
                var thread = new Thread(Execute);
            
                thread.Start();

                int valueSleepTimeout = needDoEvents ? 50 : 15;

                while (!_done) // Обработка запущена, значит, цикл будет крутиться, пока поток считается запущенным. При успешной обработкеб или при сбое, флаг _done должен быть переведен в true, иначе поток зациклится.
                {
                    Thread.Sleep(valueSleepTimeout);

                    if (checkFunc != null)
                    {
                        // A true result from checkFunc stops the wait at once, whatever the state
                        // of _done.
                        if (checkFunc()) break;
                    }
                }
            }



            /// <summary>
            /// Flattens the exception chain: an outer message A with inner message B gives A, a
            /// line break, the label "Внутреннее исключение:", a line break, then B.
            /// </summary>
            private string GenerateErrorText(Exception exception)
            {
                var resultText = new StringBuilder();
                resultText.Append(exception.Message);

                while (exception.InnerException != null)
                {
                    resultText.AppendLine();
                    exception = exception.InnerException;
                    resultText.AppendLine("Внутреннее исключение:");
                    resultText.Append(exception.Message);
                }

                return resultText.ToString();
            }

            /// <summary>
            /// Runs Execute in sequence countOfTry times, whatever each run returns; a zero or
            /// negative count runs nothing.
            /// </summary>
            public void Execute(int countOfTry)
            {
                for (int i = 0; i < countOfTry; i++)
                {
                    Execute();
                }
            }

    

            /// <summary>
            /// Strips path separators, quotes, CR, NUL, '*', the newline constant and the fragments
            /// ".0.0.0.0" and "?_="; for example "a/b?_=1" becomes "ab1".
            /// </summary>
            private string CleanUpFileName(string filename)
            {
                return filename.Replace("\\", string.Empty)
                    .Replace("/", string.Empty)
                    .Replace(".0.0.0.0", string.Empty)
                    .Replace("\"", string.Empty)
                    .Replace("\r", string.Empty)
                    .Replace("\0", string.Empty)
                    .Replace("\r", string.Empty)
                    .Replace("\0", string.Empty)
                    .Replace(".*", string.Empty)
                    .Replace("*", string.Empty)
                    .Replace(Global.Http.Constants.NewLine, string.Empty)
                    .Replace("?_=", string.Empty);
            }

            /// <summary>
            /// Возвращает путь 
            /// </summary>
            /// <returns></returns>
            private string GenerateOutputFilename()
            {
                var downloads = GetDownloadsPath();
                var outputPath = string.Empty;
                var extension = string.Empty;
                var nameFromHeader = false;

                if (!string.IsNullOrEmpty(ResultHeader))
                {
                    // The header is lower-cased before matching, so a file name taken from
                    // Content-Disposition ends up in lower case.
                    var header = ResultHeader.ToLowerInvariant();

                    if (header.Contains("content-disposition"))
                    {
                        // Takes everything after "filename=" up to ';' or the line end;
                        // CleanUpFileName then removes surrounding quotes, so
                        // filename="report.pdf" gives report.pdf.
                        var fileNameRegex = new Regex(@"(?<=filename=)[^;\r\n]+");
                        var match = fileNameRegex.Match(header);
                        if (match.Success)
                        {
                            var fileName = CleanUpFileName(match.Value);
                            // A header-supplied name is used as it is:
                            // GenerateOutputFilenameInternal skips URL-based naming and length
                            // trimming when nameFromHeader is true.
                            outputPath = outputPath + downloads + fileName;
                            nameFromHeader = true;
                        }
                    }
                    else if (header.Contains("content-type"))
                    {
                        var contentTypeRegex = new Regex(@"(?<=content-type:\s*)[^;\r\n]+");
                        var matches = contentTypeRegex.Matches(header);
                        if (matches.Count > 0)
                        {
                            var lastMatch = matches[matches.Count - 1];
                            if (lastMatch.Success)
                            {
                                // Splits for example "image/png" into "image" and "png"; the table
                                // is keyed by the first part and searched for a tuple whose Item1
                                // equals the second part, taking its Item2.
                                var parts = lastMatch.Value.Trim().Split(new[] { @"/" }, StringSplitOptions.RemoveEmptyEntries);
                                if (parts.Length == 2 && CommonTypes.FileExtensions.Extensions.ContainsKey(parts[0]))
                                {
                                    var found = CommonTypes.FileExtensions.Extensions[parts[0]]
                                        .Find(t => t.Item1.Equals(parts[1]));
                                    if (found != null)
                                        extension = found.Item2;
                                }
                            }
                        }
                    }
                }

                return GenerateOutputFilenameInternal(nameFromHeader, extension, outputPath, downloads, false);
            }

            private string GenerateOutputFilenameForTemp()
            {
                var downloads = GetDownloadsPath();

                // Temporary files always get .tmp appended, even when the URL name already has an
                // extension, so a.pdf becomes a.pdf.tmp.
                return GenerateOutputFilenameInternal(false, ".tmp", string.Empty, downloads, true);
            }

            private string GetDownloadsPath()
            {
                var downloads = Path.GetTempPath();
                if (!string.IsNullOrEmpty(Data.DownloadsPath)) downloads = Data.DownloadsPath;

                // Ensures a trailing backslash because callers build paths by plain concatenation,
                // and creates the folder when it is missing.
                if (!downloads.EndsWith(@"\")) downloads += @"\";
                if (!Directory.Exists(downloads)) Directory.CreateDirectory(downloads);

                return downloads;
            }

            private string GenerateOutputFilenameInternal(bool nameFromHeader, string extension, string outputPath, string downloads, bool forceExtension)
            {
                if (!nameFromHeader)
                {
                    // Data.TargetAddress must be an absolute URI here, otherwise the Uri
                    // constructor throws.
                    var targetUri = new Uri(Data.TargetAddress);

                    var fileOrSubPath = targetUri.Segments.LastOrDefault();

                    var query = fileOrSubPath;
                    if (string.IsNullOrEmpty(fileOrSubPath) || fileOrSubPath == @"/") query = Data.TargetAddress;

                    query = CleanUpFileName(HttpUtility.UrlDecode(query));

                    if (fileOrSubPath == @"/") query = query.Replace(".", string.Empty);

                    // The extension is appended when the name has no dot, and always when
                    // forceExtension is set.
                    if (!query.Contains(".") | forceExtension)
                        query += extension;

                    outputPath = downloads + query;

                    if (outputPath.Length >= 260) // Пересоздать путь, если длина его>= 260, т.к. в этом случае что-то идет не так. Кроме того, архиватор не может сжать файлы, длина имен которых > 260
                    {
                        // Drops leading characters so the full path is exactly 259 characters
                        // long, keeping the tail and so the extension; a 20-character folder plus
                        // a 250-character name (270) loses 11 characters.
                        query = query.Substring(outputPath.Length - 259);

                        outputPath = downloads + query;
                    }
                }

                return FileHelper.CreatePath(outputPath, downloads);
            }

            /// <summary>
            /// Puts a value on one line: a CR LF pair becomes one space, a lone CR, a lone LF and
            /// tabs become spaces, and double quotes are escaped with a backslash; null or
            /// whitespace input is returned unchanged.
            /// </summary>
            private static string UnWrapNewLines(string str)
            {
                if (string.IsNullOrWhiteSpace(str))
                    return str;

                return str.Replace("\r\n", " ")
                    .Replace("\r", " ")
                    .Replace("\n", " ")
                    .Replace("\"", "\\\"")
                    .Replace("\t", " ");
            }
        }
    }
}
