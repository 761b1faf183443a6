/*
 * Sends text to the Baidu Translate web API and returns the translated text, or an empty string
 * with the error kept in IsError, ErrorCode and ErrorMessage. The constructor reads the server
 * address and an optional configured key from BaiduTranslateConfigurator, then fills the error,
 * success and language tables. Translate maps language names through ConvertLanguage, builds a
 * form-encoded body signed with GetMd5Hash, posts it, checks the status with ResponseCode, strips
 * headers with RemoveHeader and reads the JSON. Without a configured key, GetKey rotates through
 * the built-in keys, and a failed call is tried once more with the next key unless IsSkipError
 * says not to.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Net;
using CyneRex.InterfacesLibrary.TranslateService;
using CyneRex.CommandCenter;
using CyneRex.InterfacesLibrary.Enums.Http;

namespace CyneRex.TranslateBaidu
{
    public class BaiduTranslate : ICommonTranslateServiceInterface
    {
        /// <summary>
        /// Server address from the configurator; posted to on every attempt and shown in the
        /// fallback error message.
        /// </summary>
        private readonly string _serverAddr;
        /// <summary>
        /// Configured "appid:secret" key; when non-empty GetKey always returns it, and Translate
        /// makes no second attempt because key then equals _key.
        /// </summary>
        private readonly string _key;
        /// <summary>
        /// Error code to message map, shared by all calls on this instance; it grows when the
        /// service returns an unlisted error_code with an error_msg, so later calls with that code
        /// reuse the message. StringDictionary keys compare case-insensitively.
        /// </summary>
        private StringDictionary _error;
        /// <summary>
        /// Codes that count as success; only "52000".
        /// </summary>
        private StringDictionary _answer;
        /// <summary>
        /// Lower-case, space-free language names mapped to service codes; read by ConvertLanguage.
        /// </summary>
        private StringDictionary _languages;
        /// <summary>
        /// Seeded from the current millisecond (0–999); supplies each request salt and the first
        /// built-in key index.
        /// </summary>
        private Random _random;

        #region keys

        /// <summary>
        /// Built-in keys, used only when no key is configured; each entry must hold exactly one ':'
        /// between app id and secret, or Translate reports error 54001.
        /// </summary>
        private string[] _keys = new[]
                                     {
                                         "YOUR_APP_ID_1:YOUR_SECRET_KEY_1",
                                         "YOUR_APP_ID_2:YOUR_SECRET_KEY_2",
                                         "YOUR_APP_ID_3:YOUR_SECRET_KEY_3"
                                     };

        #endregion

        /// <summary>
        /// -1 means no built-in key has been picked yet; otherwise the index GetKey last returned.
        /// </summary>
        private int _prevKeyIndex = -1;

        public BaiduTranslate()
        {
            var config = new BaiduTranslateConfigurator();
            _serverAddr = config.Server;
            _key = config.SecretKey;
            _random = new Random(DateTime.Now.Millisecond);
            InitDict();
        }

        private void InitDict()
        {
            _error = new StringDictionary { { "52001", "Request timed out" },
                                            {"52002", "System error"},
                                            {"52003", "Unauthorized users"},
                                            {"54000", "Required parameter is null"},
                                            {"58000", "Client IP illegal"},
                                            {"54001", "Signature error"},
                                            {"54003", "Restricted access frequency"},
                                            {"58001", "The direction of the target language is not supported"},
                                            {"54004", "Account balance is insufficient"},
                                            {"54005", "Long query request frequently"}};
            _answer = new StringDictionary { { "52000", "Success"}};
            _languages = new StringDictionary
                             {
                                 {"auto", "auto"},
                                 {"chinese", "zh"},
                                 {"english", "en"},
                                 {"cantonese", "yue"},
                                 {"classical", "wyw"},
                                 {"japanese", "jp"},
                                 {"korean", "kor"},
                                 {"french", "fra"},
                                 {"spanish", "spa"},
                                 {"thai", "th"},
                                 {"arabic", "ara"},
                                 {"russian", "ru"},
                                 {"portuguese", "pt"},
                                 {"german", "de"},
                                 {"italian", "it"},
                                 {"greek", "el"},
                                 {"dutch", "nl"},
                                 {"polish", "pl"},
                                 {"bulgarian", "bul"},
                                 {"estonian", "est"},
                                 {"danish", "dan"},
                                 {"finnish", "fin"},
                                 {"czech", "cs"},
                                 {"romanian", "rom"},
                                 {"slovenian", "slo"},
                                 {"swedish", "swe"},
                                 {"hungarian", "hu"},
                                 {"traditionalchinese", "cht"}
                             };
        }

        /// <summary>
        /// State of the last Translate call; reset at the start of each attempt, so only the final
        /// attempt's error remains.
        /// </summary>
        public bool IsError { get; private set; }
        public string ErrorMessage { get; private set; }
        public string ErrorCode { get; private set; }

        private void ResetError()
        {
            IsError = false;
            ErrorMessage = "";
            ErrorCode = "";
        }

        /// <summary>
        /// Records an error code and builds its message, e.g. "54003" gives "Baidu Translate
        /// Restricted access frequency", while an unlisted "404 Not Found" gives "Baidu Translate
        /// Unknown error: 404 Not Found". Returns the message so callers can throw it.
        /// </summary>
        private string CreateError(string code)
        {
            code = code.Trim();
            ErrorCode = code;
            IsError = true;
            ErrorMessage = "Baidu Translate " + (_error.ContainsKey(code) ? _error[code] : $"Unknown error: {code}");
            return ErrorMessage;
        }

        /// <summary>
        /// Normalises a language name and maps it to a service code, e.g. " Traditional Chinese"
        /// becomes "traditionalchinese" and then "cht"; a name not in the table, such as "fr", is
        /// passed through unchanged.
        /// </summary>
        private string ConvertLanguage(string lang)
        {
            var str = lang.Trim().ToLower().Replace(" ", "");
            return !_languages.ContainsKey(str) ? str : _languages[str];
        }

        /// <summary>
        /// Proxy passed unchanged to each HTTP POST.
        /// </summary>
        public string ProxyString { get; set; }

        /// <summary>
        /// Returns the translation, with several trans_result entries joined by NewLine, or "" on
        /// any failure, so callers must check IsError. additionalParameters can override or extend
        /// the request fields; a "key" entry there forces a single attempt with that key.
        /// </summary>
        public string Translate(string text, string fromLanguage, string toLanguage,
                                string additionalParameters = null)
        {
            // Carriage returns are removed before both encoding and signing, so the sent q and the
            // signed text agree.
            text = text.Replace("\r", "");
            var q = HttpUtility.UrlEncode(text);
            var from = ConvertLanguage(fromLanguage);
            var to = ConvertLanguage(toLanguage);
            string key = "";
            bool jumpKey = false;
            // At most two attempts; a second one only happens when a rotated built-in key was
            // used.
            for (int i = 0; i < 2; i++)
            {
                ResetError();
                var addparams = new List<string>();
                var urlParamsList = new List<string>();
                if (!string.IsNullOrWhiteSpace(additionalParameters))
                {
                    try
                    {
                        // additional parameters must be in the form of key=value&key=value
                        var addparamsArr = additionalParameters.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
                        urlParamsList.AddRange(addparamsArr);
                        // addparams keeps only the lower-cased field names, e.g. "From=en" gives
                        // "from"; they decide below which default fields are skipped.
                        addparams.AddRange(addparamsArr.Select(s => s.Substring(0, s.IndexOf('=')).ToLower()));
                    }
                    catch
                    {
                        // An entry without '=' makes Substring throw, which surfaces here as the
                        // resource format-error message.
                        throw new Exception(
                            Properties.CyneRex_TranslateBaiduStringResources
                                .доп_параметры_имеют_неверный_форм);
                    }
                }

                // Caller-supplied appid, salt and sign are dropped because they are recomputed for
                // each attempt.
                urlParamsList.RemoveAll(r => r.StartsWith("appid", StringComparison.OrdinalIgnoreCase) ||
                                             r.StartsWith("salt", StringComparison.OrdinalIgnoreCase) ||
                                             r.StartsWith("sign", StringComparison.OrdinalIgnoreCase));
                if (!addparams.Contains("q"))
                {
                    urlParamsList.Add($"q={q}");
                }
                else
                {
                    // When the caller supplies q, its decoded value replaces text so the sign is
                    // computed over what is actually sent; Remove(0, 2) drops "q=".
                    text = HttpUtility.UrlDecode(urlParamsList.First(f => f.StartsWith("q", StringComparison.OrdinalIgnoreCase)).Remove(0, 2));
                }
                if (!addparams.Contains("key"))
                {
                    key = GetKey();
                }
                else
                {
                    // Remove(0, 4) drops "key="; the value must be "appid:secret". Setting i to 3
                    // ends the loop after this attempt, and jumpKey keeps the final message from
                    // being rewritten.
                    key = urlParamsList.First(f => f.StartsWith("key", StringComparison.OrdinalIgnoreCase)).Remove(0, 4);
                    urlParamsList.RemoveAll(f => f.StartsWith("key", StringComparison.OrdinalIgnoreCase));
                    jumpKey = true;
                    i = 3;
                }

                var appidAndKey = key.Split(':');
                // A key without exactly one ':' is reported as a signature error and nothing is
                // sent.
                if (appidAndKey.Length != 2)
                {
                    CreateError("54001");
                    return "";
                }
                var appid = appidAndKey[0];
                var secret = appidAndKey[1];
                var salt = _random.Next();
                // The sign is the lower-case hex MD5 of app id, unencoded text, salt and secret
                // concatenated in that order.
                var sign = GetMd5Hash(appid + text + salt + secret);
                // The three fields go in as one entry; the Join below puts the '&' between it and
                // the rest.
                urlParamsList.Add($"appid={appid}&salt={salt}&sign={sign}");
                if (!addparams.Contains("from"))
                {
                    urlParamsList.Add($"from={from}");
                }
                if (!addparams.Contains("to"))
                {
                    urlParamsList.Add($"to={to}");
                }

                var urlparams = string.Join("&", urlParamsList);
                try
                {
                    // Headers and body are requested together, with a 30-second timeout, so the
                    // status line can be read.
                    var result = ZennoPoster.HttpPost(_serverAddr, urlparams, "application/x-www-form-urlencoded",
                                                      ProxyString, "UTF-8",
                                                      ResponceType.HeadersAndBody, 30000);
                    // HttpPost doesn't handle HTTP errors
                    // to handle them, we've got to parse the header
                    string respCode = ResponseCode(result);
                    // A null response goes to the general catch, which sets the cannot-reach
                    // message.
                    if (respCode == null)
                    {
                        throw new Exception();
                    }
                    if (!respCode.StartsWith("200"))
                    {
                        // A non-200 status such as "403 Forbidden" becomes the ErrorCode through
                        // the WebException catch.
                        throw new WebException(respCode);
                    }

                    // cut headers
                    result = RemoveHeader(result);
                    var parsed = JsonHelper.ParseJson(result);
                    //{"error_code": "52001", "error_msg": "Request timeout"}
                    //{"from":"en","to":"zh","trans_result":[{"src":"Good Morning","dst":"早上好"}]}
                    //{"from":"en","to":"de","trans_result":[{"src":"Good Morning","dst":"Morgen"}]}
                    if (parsed != null)
                    {
                        // Only the first parsed object is read; a non-success error_code in it wins
                        // over any trans_result.
                        var response = JsonHelper.GetParamFromDictionary(parsed[0], "error_code") as string;
                        // Any error_code other than "52000" is an error; a listed code throws with
                        // its table message.
                        if (response != null && !_answer.ContainsKey(response))
                        {
                            if (_error.ContainsKey(response))
                            {
                                throw new Exception(CreateError(response));
                            }
                            string str = JsonHelper.GetParamFromDictionary(parsed[0], "error_msg") as string;
                            if (str != null)
                            {
                                // An unlisted code that comes with error_msg is remembered for
                                // later calls before throwing.
                                _error.Add(response, str);
                            }
                            throw new Exception(CreateError(response));
                        }
                        // trans_result is read as a list; each item's dst string is collected, and
                        // items without one are skipped.
                        var answer = (JsonHelper.GetParamFromDictionary(parsed[0], "trans_result") as System.Collections.IList)?.Cast<object>().ToArray();
                        if (answer != null && answer.Length != 0)
                        {
                            var answers = new List<string>();
                            for (int no = 0; no < answer.Length; no++)
                            {
                                var s = JsonHelper.GetParamFromDictionary(answer[no], "dst") as string;
                                if (s != null)
                                {
                                    answers.Add(s);
                                }
                            }
                            if (answers.Count != 0)
                            {
                                return string.Join(Environment.NewLine, answers);
                            }
                            // A trans_result holding no dst strings falls through with "Wrong
                            // answer" as the error code.
                            result = $"Wrong answer";
                        }
                    }
                    // Also reached when parsing gives null or trans_result is missing or empty;
                    // result, the body or "Wrong answer", then becomes the error code.
                    throw new Exception(CreateError(result));
                }
                    // if http error
                catch (WebException wex)
                {
                    // The WebException message is the status text, e.g. "500 Internal Server
                    // Error", stored as ErrorCode.
                    CreateError(wex.Message);
                }
                    // if any other error
                catch (Exception)
                {
                    // Errors already recorded by CreateError keep their message; a network or
                    // parse failure instead gets the resource message with the server address, and
                    // ErrorCode stays empty, so with a built-in key it is retried.
                    if (!IsError)
                    {
                        IsError = true;
                        ErrorMessage = Properties.CyneRex_TranslateBaiduStringResources
                                                 .невозможно_получить_ответ_с_ + _serverAddr;
                    }
                }
                // break if succeeded, used external key, or not in the list of skip errors
                if (!IsError || key.Equals(_key) || IsSkipError())
                {
                    // With a configured key a retry would reuse that same key, so it stops after
                    // one attempt.
                    break;
                }
            }
            // Both built-in key attempts failed with an error not in IsSkipError: the message is
            // replaced by the resource text formatted with NewLine and the last ErrorCode.
            if (IsError && !key.Equals(_key) && !IsSkipError() && !jumpKey)
            {
                ErrorMessage = string.Format(Properties.CyneRex_TranslateBaiduStringResources
                                                 .baidu_translate_нe_удалось_осущес, Environment.NewLine, ErrorCode);
            }

            return "";
        }

        /// <summary>
        ///     Helper function for TranslationMd5 that returns a string of a given byte array
        /// </summary>
        /// <param name="input">Bytes to MD5 hash</param>
        /// <returns>A hashed byte array value</returns>
        private static string GetMd5Hash(string input)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                // Convert the input string to a byte array and compute the hash.
                var data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

                // Create a new Stringbuilder to collect the bytes
                // and create a string.
                var sBuilder = new StringBuilder();

                // Loop through each byte of the hashed data 
                // and format each one as a hexadecimal string.
                for (int i = 0; i < data.Length; i++)
                {
                    // "x2" gives two lower-case hex digits per byte, so the 16-byte digest becomes
                    // 32 characters.
                    sBuilder.Append(data[i].ToString("x2"));
                }
                return sBuilder.ToString();
            }
        }

        /// <summary>
        /// Reads the status from the first line, from after the first space up to the first
        /// NewLine, e.g. "HTTP/1.1 200 OK" followed by NewLine gives "200 OK".
        /// </summary>
        private string ResponseCode(string res)
        {
            if (res == null)
            {
                return null;
            }
            int start = res.IndexOf(" ", StringComparison.Ordinal) + 1;
            int end = res.IndexOf(Environment.NewLine, StringComparison.Ordinal);
            return res.Substring(start, end - start);
        }

        /// <summary>
        /// Keeps the text from two characters past the start of the first doubled NewLine, which
        /// separates headers from the body handed to the JSON parser.
        /// </summary>
        private string RemoveHeader(string res)
        {
            int end = res.IndexOf(Environment.NewLine + Environment.NewLine, StringComparison.Ordinal);
            return res.Substring(end + 2);
        }

        /// <summary>
        /// Returns the configured key when set; otherwise the first call picks a random built-in
        /// index and each later call moves to the next one, wrapping: with three keys, a start at 2
        /// goes to 0, then 1.
        /// </summary>
        private string GetKey()
        {
            if (!string.IsNullOrEmpty(_key))
            {
                return _key;
            }
            if (_prevKeyIndex == -1)
            {
                _prevKeyIndex = _random.Next(_keys.Length);
            }
            else
            {
                _prevKeyIndex++;
                if (_prevKeyIndex >= _keys.Length)
                {
                    _prevKeyIndex = 0;
                }
            }
            return _keys[_prevKeyIndex];
        }

        /// <summary>
        /// Codes for an unsupported language direction, a missing parameter, a system error and a
        /// timeout; Translate does not retry these with another key.
        /// </summary>
        private bool IsSkipError()
        {
            return ErrorCode.Equals("58001") ||
                   ErrorCode.Equals("54000") ||
                   ErrorCode.Equals("52002") ||
                   ErrorCode.Equals("52001");
        }
    }
}
