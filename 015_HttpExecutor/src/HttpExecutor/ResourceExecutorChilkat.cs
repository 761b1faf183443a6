/*
 * Runs HTTP requests through the Chilkat library and turns each outcome into a set of plain out
 * values: a result string, bytes, status code, timeout flag, cookie and error. The shared instance
 * forwards to the static ResourceExecutorCK.DownloadDirectly, which builds a fresh
 * ResourceExecutorCK per call with the request data. It then runs Execute, either inline or on a
 * worker started through an asynchronous delegate, and reads the result properties that the run
 * left behind. During a run, OnAbortCheck compares the time elapsed since _timerBegin with a
 * padded timeout and sets the abort flag on the request data. The file helpers choose a download
 * path from the response header or from the last segment of the target address.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using CommonTypes;
using Global;
using Global.Browser;
using Global.FileSystem;
using NLog;
using CyneRex.EventArguments.TrafficMonitor;
using CyneRex.InterfacesLibrary.Enums.Http;

namespace HttpExecutor
{
    public sealed partial class ResourceExecutorChilkat : IResourceExecutor
    {
        /// <summary>
        /// One shared object serves every caller; each call still gets its own ResourceExecutorCK,
        /// so request fields are never shared between calls.
        /// </summary>
        public static readonly ResourceExecutorChilkat Instance = new ResourceExecutorChilkat();

        /// <summary>
        /// Implements IResourceExecutor by passing every argument unchanged to the static
        /// DownloadDirectly, including the multipart handler choice.
        /// </summary>
        public void DownloadDirectly(ParseData data, out string result, out byte[] bytes, out int respCode,
            out bool timeoutExpired, out string cookie, out string error, bool needThread = false,
            bool needDoEvents = false,
            Func<bool> checkFunc = null,
            bool useLegacyMultipartHandler = true)
        {
            ResourceExecutorCK.DownloadDirectly(data, out result, out bytes, out respCode, out timeoutExpired, out cookie,
                out error, needThread, needDoEvents, checkFunc, useLegacyMultipartHandler);
        }

        public sealed partial class ResourceExecutorCK
        {
            public delegate void AsyncMethodCaller();

            /// <summary>
            /// Matches the signature of ExecuteThread, so DownloadDirectly can start it with
            /// BeginInvoke.
            /// </summary>
            public delegate void AsyncMethodCallerThread(bool needDoEvents, DownloadCheck checkFunc);

            /// <summary>
            /// ExecuteThread polls this between sleeps; returning true ends its waiting early.
            /// </summary>
            public delegate bool DownloadCheck();

            private static readonly Logger logger;
            private static readonly HttpLogger httpLogger;
            /// <summary>
            /// Read once in the static constructor; it becomes true when no settings object exists.
            /// </summary>
            private static readonly bool _multiPartLogging;
            private Chilkat.HttpRequest http;
            private Chilkat.HttpResponse resp;
            private bool isError;
            private ParseData _data;
            private byte[] _resultBytes;
            private byte[] _responseBytes;
            public string TmpResultPath;
            private readonly string TmpPartPath = "HttpExecutorParts";

            private static readonly FileHelper fileHelper;
            /// <summary>
            /// ExecuteThread clears this before starting Execute and waits until it turns true.
            /// </summary>
            private bool _isCompleted;
            /// <summary>
            /// Start time that OnAbortCheck measures the elapsed request time against.
            /// </summary>
            private DateTime _timerBegin;
            /// <summary>
            /// When it is non-null, OnProgressInfo appends every progress line to it and
            /// RequestString returns its text.
            /// </summary>
            private StringBuilder requestBuilder;
            /// <summary>
            /// Static and volatile, so every instance on every thread sees one shared counter.
            /// </summary>
            private static volatile int _numberOfRequest;
            /// <summary>
            /// DownloadDirectly copies its argument here before Execute runs.
            /// </summary>
            internal bool useLegacyMultipartHandler = true;
            /// <summary>
            /// Stays false when no settings exist; otherwise it is read from settings with true
            /// passed as the default.
            /// </summary>
            private static bool _enableAsyncSave = false;
            private int _responseCode;

            private string _resultHeader;
            private string _resultString;
            private string _resultPath;
            private string _resultError;

            /// <summary>
            /// ResultCookie joins these entries in the order they were added.
            /// </summary>
            private readonly List<string> _cookieStrings = new List<string>();

            /// <summary>
            /// These six patterns are built once in the static constructor and shared by all
            /// instances.
            /// </summary>
            private static readonly Regex firstPattern;
            private static readonly Regex secondPattern;
            private static readonly Regex thirdPattern;
            private static readonly Regex fourthPattern;
            private static readonly Regex fifthPattern;
            private static readonly Regex sixthPattern;

            /// <summary>
            /// Runs once before the type is first used. It creates the shared logger, HTTP logger,
            /// file helper and patterns, then reads two boolean flags from GlobalSettings when
            /// settings are present.
            /// </summary>
            static ResourceExecutorCK()
            {
                logger = LogManager.GetCurrentClassLogger();
                httpLogger = new HttpLogger();
                fileHelper = new FileHelper();
                firstPattern = new Regex(StringResolver.ResolveString(-41753081));
                secondPattern = new Regex(StringResolver.ResolveString(-41753054));
                thirdPattern = new Regex(StringResolver.ResolveString(-41753024));
                fourthPattern = new Regex(StringResolver.ResolveString(-41752982));
                fifthPattern = new Regex(StringResolver.ResolveString(-41753160));
                sixthPattern = new Regex(StringResolver.ResolveString(-41753126));
                if (GlobalSettings.Settings != null)
                {
                    _multiPartLogging = GlobalSettings.Settings.ReadSetting<bool>(
                        "ZBM 2-->MyGlobal-->RequestSettings-->HTTP",
                        "Enable logging of ApparentCross.HttpMultipartParser of ZBM's core",
                        "Enable logging of ApparentCross.HttpMultipartParser of ZBM's core",
                        false, false);
                }
                else _multiPartLogging = true;
                if (GlobalSettings.Settings != null)
                {
                    _enableAsyncSave = GlobalSettings.Settings.ReadSetting<bool>(
                        "ZBM 2-->MyGlobal-->RequestSettings-->HTTP",
                        "Enable saving response on disk asynchronously",
                        "Enable saving response on disk asynchronously",
                        true, false);
                }
            }
            
            /// <summary>
            /// Callers configure new instances through object initializers, as DownloadDirectly
            /// does with Data.
            /// </summary>
            public ResourceExecutorCK()
            {
            }

            public bool IsError
            {
                get { return isError; }
                private set { isError = value; }
            }

            public ParseData Data
            {
                get { return _data; }
                set { _data = value; }
            }

            public byte[] ResultBytes
            {
                get { return _resultBytes; }
                private set { _resultBytes = value; }
            }

            private byte[] ResponseBytes
            {
                get { return _responseBytes; }
                set { _responseBytes = value; }
            }

            public int ResponseCode
            {
                get { return _responseCode; }
                set { _responseCode = value; }
            }

            public string ResultHeader
            {
                get { return _resultHeader; }
                set { _resultHeader = value; }
            }

            public string ResultString
            {
                get { return _resultString; }
                set { _resultString = value; }
            }

            public string ResultPath
            {
                get { return _resultPath; }
                set { _resultPath = value; }
            }

            public string ResultError
            {
                get { return _resultError; }
                set { _resultError = value; }
            }

            public string RequestString
            {
                get { return requestBuilder != null ? requestBuilder.ToString() : String.Empty; }
            }

            public string ResultCookie
            {
                // Puts the separator only between entries, never first. For example, ["a=1","b=2"]
                // gives "a=1", then the separator, then "b=2"; an empty list gives an empty
                // string.
                get
                {
                    var builder = new StringBuilder();
                    foreach (var cookieString in _cookieStrings)
                    {
                        if (builder.Length > 0)
                            builder.Append(StringResolver.ResolveString(-41753107));
                        builder.Append(cookieString);
                    }
                    return builder.ToString();
                }
            }

            /// <summary>
            /// Sends request notifications to the shared worker service together with the request
            /// data.
            /// </summary>
            protected void _haveRequest(RequestNotifyEventArgs args, ParseData data)
            {
                HttpExecutorWorkerService.Instance.HandleRequestNotify(args, data);
            }

            protected void OnResponseNotify(ResponseNotifyEventArgs args, ParseData data)
            {
                HttpExecutorWorkerService.Instance.HandleResponseNotify(args, data);
            }

            /// <summary>
            /// Производит запрос и сохраняет его результаты в переменные ResultBytes и ResultString
            /// </summary>
            /// <param name="data">Исходный запроса</param>
            /// <param name="result">Результат запроса в виде строки</param>
            /// <param name="bytes">Результат запроса в виде массива байт</param>
            /// <param name="respCode">Код ответа на запрос</param>
            /// <param name="timeoutExpired"> Истек ли таймаут выполнения запроса</param>
            /// <param name="cookie">Cookie в результате запроса</param>
            /// <param name="error">Сообщение об ошибке</param>
            /// <param name="needThread">Нужно ли доп. поток для отсчета таймаута</param>
            /// <param name="needDoEvents">Нужно ли ложить поток в ожидании ответа</param>
            /// <param name="fCheckFunc">Функция проверки запроса</param>
            public static void DownloadDirectly(ParseData data,
                out string result,
                out byte[] bytes,
                out int respCode,
                out bool timeoutExpired,
                out string cookie,
                out string error,
                bool needThread = false, bool needDoEvents = false,
                Func<bool> fCheckFunc = null,
                bool useLegacyMultipartHandler = true)
            {
                // Func<bool> cannot be passed where a DownloadCheck is expected, so a lambda wraps
                // it; with no check function the delegate stays null.
                DownloadCheck downloadCheckDelegate = null;
                if (fCheckFunc != null)
                    downloadCheckDelegate = () => fCheckFunc();

                try
                {
                    timeoutExpired = false;
                    var RECK = new ResourceExecutorCK {Data = data};
                    RECK.useLegacyMultipartHandler = useLegacyMultipartHandler;
                    // Threaded path: ExecuteThread runs through BeginInvoke, and this thread
                    // checks every 50 ms whether it has finished or whether Data.IsAborted has
                    // become true.
                    if (needThread)
                    {
                        var worker = new AsyncMethodCallerThread(RECK.ExecuteThread);
                        var asyncResult = worker.BeginInvoke(needDoEvents, downloadCheckDelegate, null, null);
                        while (!(asyncResult.IsCompleted || timeoutExpired))
                        {
                            Thread.Sleep(50);
                            timeoutExpired = RECK.Data.IsAborted;
                        }
                        // EndInvoke is called only when the worker finished without an abort;
                        // after an abort the method goes on without joining the worker.
                        if (!timeoutExpired)
                            worker.EndInvoke(asyncResult);
                    }
                    else
                    {
                        // Inline path: the timeout flag only reports whether the abort check fired
                        // during the run.
                        RECK.Execute();
                        timeoutExpired = RECK.Data.IsAborted;
                    }

                    // A result counts as usable only when there was no error and at least one of
                    // the header, string or path is non-empty.
                    if (!RECK.IsError &&
                        (!String.IsNullOrEmpty(RECK.ResultHeader) ||
                         !String.IsNullOrEmpty(RECK.ResultString) ||
                         !String.IsNullOrEmpty(RECK.ResultPath)))
                    {
                        // PathToFile gives just the path, and File gives the header, a newline and
                        // the path. Every other type gives the string, with the header and a
                        // newline in front when a header exists; header "H" and string "S" give
                        // "H\nS".
                        switch (RECK.Data.Responce)
                        {
                            case ResponceType.PathToFile:
                                result = RECK.ResultPath;
                                break;
                            case ResponceType.File:
                                result = RECK.ResultHeader + "\n" + RECK.ResultPath;
                                break;
                            default:
                                if (string.IsNullOrEmpty(RECK.ResultHeader))
                                    result = RECK.ResultString;
                                else
                                    result = RECK.ResultHeader + "\n" + RECK.ResultString;
                                break;
                        }

                        // ByteArray and File copy ResponseBytes, and UnicodeString joins
                        // ResponseBytes, a newline byte and the current ResultBytes. Any other
                        // type keeps ResultBytes exactly as Execute left it.
                        if (data.NeedReturnResultBytes)
                        {
                            switch (RECK.Data.Responce)
                            {
                                case ResponceType.ByteArray:
                                case ResponceType.File:
                                    RECK.ResultBytes = RECK.ResponseBytes.ToArray();
                                    break;
                                case ResponceType.UnicodeString:
                                    RECK.ResultBytes = RECK.ResponseBytes
                                        .Concat(Encoding.ASCII.GetBytes("\n"))
                                        .Concat(RECK.ResultBytes).ToArray();
                                    break;
                            }
                        }


                        bytes = RECK.ResultBytes;
                        respCode = RECK.ResponseCode;
                        // When cookies were not requested this gives null, while the failure
                        // branch below gives an empty string.
                        cookie = data.NeedReturnResultCookie ? RECK.ResultCookie : null;
                    }
                    else
                    {
                        result = String.Empty;
                        bytes = null;
                        respCode = 0;
                        cookie = String.Empty;
                    }

                    // The error is copied in both branches, so a request with no usable result can
                    // still report a message.
                    error = RECK.ResultError;
                }
                catch (Exception x)
                {
                    // Any exception sets every out value to its empty default and keeps the
                    // message; the timeout flag is true when data is null or already aborted.
                    timeoutExpired = data == null || data.IsAborted;
                    result = String.Empty;
                    bytes = null;
                    respCode = 0;
                    cookie = String.Empty;
                    error = x.Message;
                }
            }

            /// <summary>
            /// Starts Execute on a new thread and sleeps in a loop, 50 ms when needDoEvents is set
            /// and 15 ms otherwise, until _isCompleted turns true. If checkFunc returns true, the
            /// method stops waiting but does not stop the new thread.
            /// </summary>
            public void ExecuteThread(bool needDoEvents = false, DownloadCheck checkFunc = null)
            {
                _isCompleted = false;
                var thread = new Thread(Execute);
                thread.Start();
                var pause = needDoEvents ? 50 : 15;
                while (!_isCompleted)
                {
                    Thread.Sleep(pause);
                    if (checkFunc != null)
                        if (checkFunc())
                            break;
                }
            }

            /// <summary>
            /// Adds a grace period to Data.Timeout: 3000 ms when the timeout is above 30000, and
            /// one tenth (integer division) otherwise. For example, 10000 gives 11000, 60000 gives
            /// 63000 and 15 gives 16. Past that limit it marks the data aborted and sets e.Abort so
            /// Chilkat stops the transfer.
            /// </summary>
            private void OnAbortCheck(object o, Chilkat.AbortCheckEventArgs e)
            {
                int wait;
                if (Data.Timeout > 30000)
                    wait = Data.Timeout + 3000;
                else
                    wait = Data.Timeout + Data.Timeout/10;
                if (DateTime.Now - _timerBegin <= new TimeSpan(0, 0, 0, 0, wait))
                    return;
                Data.IsAborted = true;
                e.Abort = true;
            }

            /// <summary>
            /// Each progress line goes to the HTTP log, tagged with the current thread id, and to
            /// the request text when one is being recorded.
            /// </summary>
            private void OnProgressInfo(object sender, Chilkat.ProgressInfoEventArgs e)
            {
                httpLogger.Write(Thread.CurrentThread.ManagedThreadId, e.Name + " : " + e.Value);
                if (requestBuilder != null)
                    requestBuilder.AppendLine(e.Name + " : " + e.Value);
            }

            /// <summary>
            /// Calls Execute exactly countOfTry times whatever each run returns; zero or a negative
            /// count does nothing.
            /// </summary>
            public void Execute(int countOfTry)
            {
                for (var i = 0; i < countOfTry; i++)
                {
                    this.Execute();
                }
            }

            /// <summary>
            /// Removes slashes, newlines and further characters so that the text can be used as one
            /// file name.
            /// </summary>
            private string RemoveForbiddenSymbols(string s)
            {
                return s.Replace("\\", string.Empty)
                    .Replace("/", string.Empty)
                    .Replace(StringResolver.ResolveString(-41753277), string.Empty)
                    .Replace(StringResolver.ResolveString(-41752068), string.Empty)
                    .Replace(StringResolver.ResolveString(-41752076), string.Empty)
                    .Replace(StringResolver.ResolveString(-41752084), string.Empty)
                    .Replace(StringResolver.ResolveString(-41752092), string.Empty)
                    .Replace(StringResolver.ResolveString(-41753700), string.Empty)
                    .Replace(StringResolver.ResolveString(-41752292), string.Empty)
                    .Replace(StringResolver.ResolveString(-41753780), string.Empty)
                    .Replace("\n", string.Empty)
                    .Replace(StringResolver.ResolveString(-41753788), string.Empty);
            }

            #region Work with file

            /// <summary>
            /// Works on a lowercased copy of the header. If the first marker is present, the regex
            /// match becomes the file name after cleaning. Otherwise, if the second marker is
            /// present, the last match is split at "/" into exactly two parts, and these are looked
            /// up in FileExtensions.Extensions by type and then by subtype to find an extension.
            /// </summary>
            private string BuildDownloadFilePath()
            {
                var downloadPath = MakeDownloadFilePath();
                var filePath = string.Empty;
                var extension = string.Empty;
                var hasFileName = false;
                if (!string.IsNullOrEmpty(ResultHeader))
                {
                    var header = ResultHeader.ToLowerInvariant();
                    if (header.Contains(StringResolver.ResolveString(-41752300)))
                    {
                        var fileNameRegex = new Regex(StringResolver.ResolveString(-41752258));
                        var match = fileNameRegex.Match(header);
                        if (match.Success)
                        {
                            var fileName = RemoveForbiddenSymbols(match.Value);
                            filePath = filePath + downloadPath + fileName;
                            hasFileName = true;
                        }
                    }
                    else if (header.Contains(StringResolver.ResolveString(-41752430)))
                    {
                        var contentTypeRegex = new Regex(StringResolver.ResolveString(-41752443));
                        var matches = contentTypeRegex.Matches(header);
                        if (matches.Count > 0)
                        {
                            var lastMatch = matches[matches.Count - 1];
                            if (lastMatch.Success)
                            {
                                var parts = lastMatch.Value.Trim().Split(new[] {"/"}, StringSplitOptions.RemoveEmptyEntries);
                                if (parts.Length == 2 && FileExtensions.Extensions.ContainsKey(parts[0]))
                                {
                                    var entry = FileExtensions.Extensions[parts[0]].Find(t => t.Item1.Equals(parts[1]));
                                    if (entry != null)
                                    {
                                        extension = entry.Item2;
                                    }
                                }
                            }
                        }
                    }
                }
                // When no file name came from the header, ChooseFilePath builds one from the
                // address and appends the extension found, which may be empty.
                return ChooseFilePath(hasFileName, extension, filePath, downloadPath, false);
            }

            /// <summary>
            /// Always names the file from the address and forces a fixed extension onto it, even
            /// when the name contains '?'.
            /// </summary>
            private string MakePartFilePath()
            {
                var downloadPath = MakeDownloadFilePath();
                return ChooseFilePath(false, StringResolver.ResolveString(-41752382), string.Empty, downloadPath, true);
            }

            /// <summary>
            /// Uses the system temp folder unless the request sets DownloadsPath. It ensures a
            /// trailing backslash and creates the folder when it does not exist.
            /// </summary>
            private string MakeDownloadFilePath()
            {
                var downloadPath = Path.GetTempPath();
                if (!string.IsNullOrEmpty(Data.DownloadsPath))
                    downloadPath = Data.DownloadsPath;
                if (!downloadPath.EndsWith("\\"))
                    downloadPath += "\\";
                if (!Directory.Exists(downloadPath))
                    Directory.CreateDirectory(downloadPath);
                return downloadPath;
            }

            private string ChooseFilePath(bool hasFileName, string extension, string filePath,
                string downloadPath, bool forceExtension)
            {
                if (!hasFileName)
                {
                    // The Uri constructor throws for a relative or malformed address, and that
                    // exception propagates to the caller.
                    var uri = new Uri(Data.TargetAddress);
                    var actualFileName = uri.Segments.LastOrDefault();
                    var fileName = actualFileName;
                    // An empty last segment or the root "/" falls back to the whole target
                    // address, which is URL-decoded and cleaned below.
                    if (String.IsNullOrEmpty(actualFileName) || actualFileName == "/")
                        fileName = Data.TargetAddress;
                    fileName = RemoveForbiddenSymbols(HttpUtility.UrlDecode(fileName));
                    // Only in the root case is '?' removed from the name.
                    if (actualFileName == "/")
                        fileName = fileName.Replace("?", string.Empty);
                    // A name that keeps a '?' gets no extension unless forceExtension is set.
                    if (!fileName.Contains("?") | forceExtension)
                        fileName += extension;
                    filePath = downloadPath + fileName;
                    // Trims the front of the name so the full path ends at 259 characters. For
                    // example, a 100-character folder and a 200-character name give 300, and
                    // Substring(41) leaves 159 characters.
                    if (filePath.Length >= 260)
                    {
                        fileName = fileName.Substring(filePath.Length - 259);
                        filePath = downloadPath + fileName;
                    }
                }
                var resultPath = fileHelper.CreatePath(filePath, downloadPath, "file", 255);
                return resultPath;
            }

            #endregion

            /// <summary>
            /// Null or whitespace-only input is returned as it is. Otherwise five replacements run
            /// in sequence, so each later one sees the output of the earlier ones.
            /// </summary>
            private static string ReplaceForbiddenSymbols(string s)
            {
                if (String.IsNullOrWhiteSpace(s))
                {
                    return s;
                }
                return s.Replace(StringResolver.ResolveString(-41752345), StringResolver.ResolveString(-41752557))
                        .Replace(StringResolver.ResolveString(-41752565), StringResolver.ResolveString(-41752520))
                        .Replace(StringResolver.ResolveString(-41752528), StringResolver.ResolveString(-41753700))
                        .Replace(StringResolver.ResolveString(-41752531), StringResolver.ResolveString(-41752084))
                        .Replace(StringResolver.ResolveString(-41752488), StringResolver.ResolveString(-41752092));
            }
        }
    }
}
