/*
 * Keeps a process-wide cache of HttpClient instances, each paired with its proxy handler, so that
 * callers with the same thread, proxy, proxy credentials, target host and user-agent prefix reuse
 * one client. GetHttp looks up or creates a connection and marks it in use, and ReturnHttp marks
 * it free and stamps its last-use time, so every GetHttp should be paired with a ReturnHttp. A
 * 30-second timer reloads settings and disposes idle connections older than the timeout.
 * TryAddToPool evicts the oldest idle entries when the size limit is reached, and
 * CloseConnectionsForCurrentThread disposes everything recorded for one thread. State is shared
 * through the pool and threadKeys dictionaries, with syncRoot guarding lookups, in-use flags and
 * eviction.
 */
using Extreme.Net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Global;
using Global.Browser;
using NLog;

namespace HttpExecutor
{
    /// <summary>
    /// Пул подключений для DaltaNor с поддержкой IP:Port:Login:Password конфигураций
    /// </summary>
    public sealed class HttpConnectionPoolDaltaNor
    {
        /// <summary>
        /// Maps each connection key to its pooled object; with caching on, only objects stored here
        /// are handed out again.
        /// </summary>
        private readonly ConcurrentDictionary<string, HttpConnectionObject> pool = new ConcurrentDictionary<string, HttpConnectionObject>();
        /// <summary>
        /// Lists, per thread ID, the keys BuildConnectionKey produced for that thread, so
        /// CloseConnectionsForCurrentThread can find them; each list is locked on itself while it
        /// changes.
        /// </summary>
        private readonly ConcurrentDictionary<int, List<string>> threadKeys = new ConcurrentDictionary<int, List<string>>();
        private readonly static NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Lazy in its default mode builds the single instance once, on first access to Instance,
        /// even under concurrent calls.
        /// </summary>
        private readonly static Lazy<HttpConnectionPoolDaltaNor> instance = 
            new Lazy<HttpConnectionPoolDaltaNor>(() => new HttpConnectionPoolDaltaNor());
        
        public static HttpConnectionPoolDaltaNor Instance { get { return instance.Value; } }

        /// <summary>
        /// These three settings are refreshed by LoadSettings on construction and on every cleanup
        /// tick, so a changed setting takes effect within about 30 seconds.
        /// </summary>
        private bool cachingEnabled;
        private int idleTimeoutSeconds;
        private int maxPoolSize;
        private System.Threading.Timer cleanupTimer;
        /// <summary>
        /// Guards lookups, in-use flags, eviction and the idle sweep; GetHttp re-enters it through
        /// TryAddToPool, which Monitor allows.
        /// </summary>
        private object syncRoot = new object();

        private HttpConnectionPoolDaltaNor()
        {
            LoadSettings();
            // The first sweep runs 30 s after construction and then every 30 s; OnCleanupTimer
            // pauses and restarts this schedule itself.
            cleanupTimer = new System.Threading.Timer(OnCleanupTimer, null, 30000, 30000);
        }

        HttpConnectionObject CreateConnection(ParseData data, string connectionsKey)
        {
            DateTime filetime;
            // A null or empty proxy address gives a direct connection; otherwise an HTTP proxy
            // with the given port and credentials is used. The handler is kept with the client so
            // both can be disposed together.
            var handler = new ProxyHandler(string.IsNullOrEmpty(data.ProxyAddress) ? (ProxyClient)new NoProxyClient() : new HttpProxyClient(data.ProxyAddress, data.ProxyPort, data.ProxyLogin, data.ProxyPassword));
            handler.ClientCertificateOptions = ClientCertificateOption.Automatic;
            
            HttpClient client = new HttpClient(handler);

            // Seven days keeps HttpClient's default 100-second limit from cutting long requests
            // short.
            client.Timeout = TimeSpan.FromDays(7);

            // The creation time becomes the initial last-use stamp that eviction and the idle
            // sweep compare.
            filetime = DateTime.Now;

            HttpConnectionObject httpConnectionObject = 
                new HttpConnectionObject(client, handler, filetime.Ticks, data.ThreadId, connectionsKey);

            return httpConnectionObject;
        }

        /// <summary>
        /// Получает HTTP подключение из пула или создает новое
        /// </summary>
        public HttpConnectionObject GetHttp(ParseData data)
        {
            HttpConnectionObject httpConnectionObject = null;

            try
            {
                int threadId = data.ThreadId;
                
                // With caching off, each call gets a fresh unpooled client with an empty key,
                // which ReturnHttp then disposes.
                if (!cachingEnabled)
                {
                    return CreateConnection(data, string.Empty);
                }
                
                // Address and port are joined with no separator before entering the key, e.g.
                // address "p" and port 81 give "p81".
                string proxyIP = data.ProxyAddress;
                int proxyPort = data.ProxyPort;
                
                // Создаем ключ подключения с учетом всех параметров
                string connectionsKey = BuildConnectionKey(proxyIP + proxyPort.ToString(), data.TargetAddress, data.UserAgent,
                    threadId, data.ProxyLogin, data.ProxyPassword);

                // Lookup and insertion share one lock so two threads with the same key cannot both
                // take the same free connection.
                lock (syncRoot)
                {
                    if (pool.TryGetValue(connectionsKey, out httpConnectionObject))
                    {
                        // A pooled connection that is still in use is not shared; control falls
                        // through to the GUID path below.
                        if (!httpConnectionObject.IsInUse())
                        {
                            httpConnectionObject.SetInUse(true);
                            return httpConnectionObject;
                        }
                    }
                    else
                    {
                        httpConnectionObject = CreateConnection(data, connectionsKey);
                        // TryAddToPool may evict idle entries first; if the add fails, control
                        // also falls through.
                        if (TryAddToPool(httpConnectionObject))
                        {
                            httpConnectionObject.SetInUse(true);
                            return httpConnectionObject;
                        }
                    }
                }

                // When the keyed entry is busy, a connection with a random GUID key is created and
                // pooled. A later GetHttp builds the normal key and so does not find it. Its key
                // is not recorded in threadKeys, so it leaves the pool only through eviction or
                // the idle sweep. It is returned even if the add fails.
                httpConnectionObject = CreateConnection(data, Guid.NewGuid().ToString());
                httpConnectionObject.SetInUse(true);
                TryAddToPool(httpConnectionObject);
                return httpConnectionObject;
            }
            catch (Exception ex)
            {
                logger.Debug(ex, $"Ошибка получения соединения");
                // On any failure the caller still gets a working connection, unpooled with an
                // empty key.
                return CreateConnection(data, string.Empty);
            }
        }

        private bool TryAddToPool(HttpConnectionObject httpConnectionObject)
        {
            bool resultAdd;

            lock (syncRoot)
            {
                // Example: with a limit of 250 and 250 entries, 250 - 250 + 1 = 1 idle connection
                // is evicted, the one with the oldest stamp. Busy connections are never evicted,
                // so when none are idle the pool grows past the limit.
                if (maxPoolSize > 0 && pool.Count >= maxPoolSize)
                {
                    try
                    {
                        int oldestToRemove = pool.Count - maxPoolSize + 1;
                        // ToList snapshots the candidates before RemoveConnection changes the
                        // dictionary.
                        foreach (var oldest in pool.Where(x => !x.Value.IsInUse())
                            .OrderBy(x => x.Value.GetLastUsedTicks()).Take(oldestToRemove).ToList())
                        {
                            RemoveConnection(oldest.Value);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Debug(ex, $"Ошибка очистки пула при превышении лимита");
                    }
                }

                // TryAdd returns false when the key is already present, leaving the existing entry
                // in place.
                resultAdd = pool.TryAdd(httpConnectionObject.GetKey(), httpConnectionObject);
            }
            
            return resultAdd;
        }

        /// <summary>
        /// Возвращает соединение в пул для переиспользования
        /// </summary>
        public void ReturnHttp(HttpConnectionObject httpConnectionObject, ParseData data)
        {
            try
            {
                int threadId = data.ThreadId;
                
                // Uses the current setting, not the one in force when the connection was handed
                // out.
                if (!cachingEnabled)
                {
                    httpConnectionObject.GetClient().Dispose();
                    httpConnectionObject.GetProxyHandler()?.Dispose();
                    return;
                }

                var connectionKey = httpConnectionObject.GetKey();
                lock (syncRoot)
                {
                    // Only a connection whose key is still in the pool is freed and stamped. One
                    // already evicted, or one with an empty key, is left as is and not disposed
                    // here.
                    if (pool.TryGetValue(connectionKey, out var existingConnection))
                    {
                        httpConnectionObject.SetInUse(false);
                        // The fresh stamp restarts the idle countdown used by
                        // RemoveStaleConnections.
                        httpConnectionObject.SetLastUsedTicks(DateTime.Now.Ticks);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug(ex, $"Ошибка возврата соединения в пул");
                
                // After a failure the client and handler are disposed, and any secondary errors
                // are swallowed.
                try
                {
                    httpConnectionObject.GetClient().Dispose();
                    httpConnectionObject.GetProxyHandler()?.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// Закрывает все соединения для указанного потока
        /// </summary>
        public void CloseConnectionsForCurrentThread(int threadId)
        {
            try
            {
                // Removing the list first means later BuildConnectionKey calls start a new list
                // for this thread.
                if (!threadKeys.TryRemove(threadId, out var connections))
                {
                    return;
                }
                List<string> keysThread = connections.ToList();
                
                foreach (var key in keysThread)
                {
                    // Connections are disposed whether or not they are marked in use, and this
                    // runs without taking syncRoot.
                    if (pool.TryRemove(key, out var connectionObject))
                    {
                        try
                        {
                            connectionObject.GetClient()?.Dispose();
                            connectionObject.GetProxyHandler()?.Dispose();
                        }
                        catch (Exception ex)
                        {
                            logger.Debug(ex, $"Ошибка при закрытии соединения для ключа");
                        }
                    }
                }
                
                keysThread.Clear();
            }
            catch (Exception ex)
            {
                logger.Debug(ex, $"Ошибка при закрытии соединений для потока");
            }
        }

        /// <summary>
        /// Создает уникальный ключ для подключения с учетом прокси
        /// </summary>
        private string BuildConnectionKey(string proxyIP, string host, string userAgent, 
            int threadId, string proxyLogin = null, string proxyPassword = null)
        {
            const StringSplitOptions options = StringSplitOptions.RemoveEmptyEntries;
            
            try
            {
                Uri uriHost;
                try
                {
                    uriHost = new Uri(host);
                }
                catch
                {
                    if (!host.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                        host = "https://" + host;
                    
                    uriHost = new Uri(host);
                }
                
                // Only the host name is kept, so different schemes, ports and paths on one host
                // share a key.
                host = uriHost.Host;
                // Keeps the text before the first platform token, e.g. "Mozilla/5.0 (Windows NT
                // 10.0; Win64; x64) ..." becomes "Mozilla/5.0 (", so agents that differ only after
                // that point share a key.
                userAgent = userAgent.Split(new[] { "Windows NT", "Macintosh", "X11" }, options)[0];
            }
            catch (Exception ex)
            {
                // A null host or user agent ends up here; the values are used as far as they were
                // processed, and a null concatenates as empty.
                logger.Trace(ex, $"Ошибка при обработке параметров подключения");
            }

            // The parts are joined without separators: thread 5, proxy "p81", host "h", agent
            // "Mozilla/5.0 (" and null credentials give "5p81hMozilla/5.0 (".
            string connectionsKey = threadId.ToString() + proxyIP + host + userAgent + proxyLogin + proxyPassword;
            
            // GetOrAdd returns the existing list if one is already stored; each key appears in it
            // at most once.
            List<string> connections = threadKeys.GetOrAdd(threadId, new List<string>());
            
            lock (connections)
            {
                if (!connections.Contains(connectionsKey))
                {
                    connections.Add(connectionsKey);
                }
            }

            return connectionsKey;
        }

        /// <summary>
        /// Периодическая очистка устаревших соединений
        /// </summary>
        private void OnCleanupTimer(object state)
        {
            try
            {
                // Stopping the timer keeps a slow sweep from overlapping the next tick; finally
                // restores the 30-second period even after an error.
                cleanupTimer.Change(-1, -1);
                
                LoadSettings();
                RemoveStaleConnections();
            }
            catch (Exception ex)
            {
                logger.Trace(ex, $"Ошибка при очистке устаревших подключений");
            }

            finally
            {
                cleanupTimer.Change(30000, 30000);
            }
        }

        private void RemoveStaleConnections()
        {
            try
            {
                // One tick is 100 ns, so the default of 120 s puts the cutoff 1,200,000,000 ticks
                // before now.
                long cutoffTicks = DateTime.Now.Ticks - (idleTimeoutSeconds * 10000000L);
                
                lock (syncRoot)
                {
                    // Only idle connections past the cutoff are chosen, and the list is built
                    // before RemoveConnection changes the pool.
                    var connectionsToRemove = pool.Values
                        .Where(c => !c.IsInUse() && c.GetLastUsedTicks() < cutoffTicks)
                        .ToList();
                
                    foreach (var connection in connectionsToRemove)
                    {
                        RemoveConnection(connection);
                    }
                
                    connectionsToRemove.Clear();
                }
            }
            catch (Exception ex)
            {
                logger.Trace(ex, $"Ошибка при очистке устаревших подключений");
            }
        }

        /// <summary>
        /// Удаляет соединение из пула
        /// </summary>
        private void RemoveConnection(HttpConnectionObject connectionObject)
        {
            int threadId = connectionObject.GetThreadId();
            // Disposal happens only if this call removed the entry, so a connection already taken
            // out elsewhere is not disposed again here.
            if (pool.TryRemove(connectionObject.GetKey(), out var removedConnection))
            {
                connectionObject.GetClient()?.Dispose();
                connectionObject.GetProxyHandler()?.Dispose();
            }

            // The key is also dropped from its thread's list so CloseConnectionsForCurrentThread
            // will not look for it.
            if (threadKeys.TryGetValue(threadId, out var connections))
            {
                lock (connections)
                {
                    connections.Remove(connectionObject.GetKey());
                }
            }
        }

        private void LoadSettings()
        {
            // Caching defaults to on, and the idle timeout defaults to 120 seconds.
            cachingEnabled = GlobalSettings.Settings.ReadSetting<bool>("HttpExecutor", "Global Settings Zenno",
                "HTTP Connection Caching", true, false);
            idleTimeoutSeconds = GlobalSettings.Settings.ReadSetting<int>("HttpExecutor", "Global Settings Zenno",
                "HTTP Connection Timeout (seconds)", 120, false);

            const int minRecommendedPoolSize = 2000;
            // The default size is 2000; any configured value below 250, including zero or a
            // negative number, is raised to 250, so the limit is always active.
            maxPoolSize = Math.Max(GlobalSettings.Settings.ReadSetting<int>("HttpExecutor", "Global Settings Zenno",
                "HTTP Connection PoolSize", minRecommendedPoolSize, false), 250);
        }

        /// <summary>
        /// Объект HTTP соединения в пуле
        /// </summary>
        public sealed class HttpConnectionObject
        {
            /// <summary>
            /// Holds a client, its handler and bookkeeping in plain fields. The pool changes the
            /// in-use flag and stamp under syncRoot, except on a new GUID connection, which is
            /// flagged before it is shared.
            /// </summary>
            private HttpClient client;

            private ProxyHandler proxyHandler;

            private long lastUsedTicks;

            private readonly int threadId;

            private readonly string key;

            private bool inUse;

            internal HttpConnectionObject(
            HttpClient httpClient,
            ProxyHandler httpHandler,
            long nowFileTimestamp,
            int threadId,
            string connectionsKey)
            {
                SetClient(httpClient);
                SetProxyHandler(httpHandler);
                // The stamp is DateTime.Now.Ticks from CreateConnection, so eviction and the idle
                // sweep start counting from creation.
                SetLastUsedTicks(nowFileTimestamp);
                this.threadId = threadId;
                key = connectionsKey;
                // New objects start free; GetHttp flags them in use once it hands them out.
                SetInUse(false);
            }

            internal HttpClient GetClient()
            {
                HttpClient httpClient = client;
                return httpClient;
            }

            internal void SetClient(HttpClient value)
            {
                client = value;
            }

            internal ProxyHandler GetProxyHandler()
            {
                ProxyHandler httpHandler = proxyHandler;
                return httpHandler;
            }

            internal void SetProxyHandler(ProxyHandler value)
            {
                proxyHandler = value;
            }

            internal long GetLastUsedTicks()
            {
                long nowFileTimestamp = lastUsedTicks;
                return nowFileTimestamp;
            }

            internal void SetLastUsedTicks(long value)
            {
                lastUsedTicks = value;
            }

            internal int GetThreadId()
            {
                int threadId = this.threadId;
                return threadId;
            }

            internal string GetKey()
            {
                string connectionsKey = key;
                return connectionsKey;
            }

            internal bool IsInUse()
            {
                bool IsBusy = inUse;
                return IsBusy;
            }

            internal void SetInUse(bool value)
            {
                inUse = value;
            }
        }
    }
}
