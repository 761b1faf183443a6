using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Global;
using NLog;

// ReSharper disable once CheckNamespace
namespace HttpExecutor
{
    public sealed class HttpConnectionPoolChilkat
    {
        // Логгер для записи событий и ошибок
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Keyed by pool key; each entry is one Chilkat client, handed out only while its in-use
        /// flag is false.
        /// </summary>
        private readonly ConcurrentDictionary<string, HttpConnectionObject>
            _connections = new ConcurrentDictionary<string, HttpConnectionObject>();

        /// <summary>
        /// Maps a thread id to the pool keys built for it, so CloseConnectionsForCurrentThread can
        /// dispose that thread's clients.
        /// </summary>
        private readonly ConcurrentDictionary<int, List<string>>
            _threadConnections = new ConcurrentDictionary<int, List<string>>();

        private bool _isKeepAlive;

        private int _keepAliveTimeout;

        private object locker = new object();

        // Таймер для периодической очистки неактивных соединений
        private readonly Timer _maintenanceTimer;
        private int _maxPoolSize;

        // Ленивая инициализация экземпляра ConnectionPoolChilkat
        private static readonly Lazy<HttpConnectionPoolChilkat> _lazyInstance = new Lazy<HttpConnectionPoolChilkat>(() =>
            new HttpConnectionPoolChilkat());


        private HttpConnectionPoolChilkat()
        {
            // Чтение настроек
            LoadSettings();

            // Настройка таймера для периодического обслуживания (каждые 30 секунд)
            _maintenanceTimer = new Timer(PerformMaintenance, null, 30000, 30000);

        }

        // статическое свойство для получения экземпляра ConnectionPoolChilkat
        public static HttpConnectionPoolChilkat Instance => _lazyInstance.Value;


        public HttpConnectionObject GetHttp(Global.Browser.ParseData data)
        {
            int threadId = -1;
            HttpConnectionObject result;

            try
            {
                threadId = data.ThreadId;

                // Всегда создаем новое соединение, если KeepAlive отключен
                if (!_isKeepAlive)
                {
                    // With keep-alive off the client gets thread id -1 and an empty key, so it is
                    // never tracked and ReturnHttp disposes it.
                    return CreateNewConnection();
                }

                // Получаем свободное соединение, которое уже может быть навигавано к целевому URL
                var host = data.ProxyAddress;
                int port = data.ProxyPort;

                // Используем прокси + порт + userAgent для разделения соединений под разными профилями
                // Это позволит переиспользовать соединения для одинаковых прокси и профилей, но создавать
                // новые для разных профилей с одинаковыми прокси
                var poolKey = CreatePoolKey(host + port.ToString(), data.TargetAddress, data.UserAgent, threadId, data.ProxyLogin, data.ProxyPassword);
                HttpConnectionObject httpObject = null;

                lock (locker)
                {
                    // Сначала ищем соединение в пуле по ключу
                    if (_connections.TryGetValue(poolKey, out httpObject))
                    {
                        if (!httpObject.IsInUse())
                        {
                            httpObject.SetInUse(true);
                            result = httpObject;
                            return result;
                        }
                    }
                    else
                    {
                        // Если не нашли, создаем новое соединение
                        httpObject = CreateNewConnection(threadId, poolKey);

                        // Добавляем его в пул
                        if (TryAddConnection(httpObject))
                        {
                            httpObject.SetInUse(true);
                            result = httpObject;
                            return result;
                        }
                    }
                }

                // Если соединение занято или не удалось добавить его в пул, создаем временное соединение с уникальным ключом
                httpObject = CreateNewConnection(threadId, Guid.NewGuid().ToString());
                httpObject.SetInUse(true);
                // The result of adding is ignored; the caller receives the client either way.
                TryAddConnection(httpObject);
                result = httpObject;
                return result;
            }
            catch (Exception ex)
            {
                Logger.Debug(ex, "Error getting connection from pool");

                // Создаем новое соединение без добавления в пул
                return CreateNewConnection();
            }
        }

        public void ReturnHttp(HttpConnectionObject httpConnectionObject, Global.Browser.ParseData data)
        {
            var poolKey = "";
            object lc = null;
            // The client is fetched before the try block, so a null connection object throws to
            // the caller instead of being logged.
            var http = httpConnectionObject.GetClient();

            try
            {
                // Сбрасываем куки
                http.ClearInMemoryCookies();

                // Дополнительно сбрасываем пути к файлам, если они были установлены
                if (!string.IsNullOrEmpty(http.StreamResponseBodyPath)) http.StreamResponseBodyPath = null;

                // Если включен KeepAlive, соединение остается в пуле
                var threadId = data.ThreadId;

                // Keep-alive is read at return time; if maintenance turned it off meanwhile, a
                // pooled client is disposed here while still listed in the pool.
                if (!_isKeepAlive)
                {
                    // Если KeepAlive отключен, закрываем соединение
                    http.CloseAllConnections();
                    http.Dispose();
                    return;
                }

                poolKey = httpConnectionObject.GetKey();

                lc = locker;
                lock (lc)
                {
                    // Проверяем, существует ли это соединение в пуле
                    if (_connections.TryGetValue(poolKey, out _))
                    {
                        // Соединение существует в пуле, помечаем как свободное
                        httpConnectionObject.SetInUse(false);
                        httpConnectionObject.SetLastUsedTicks(DateTime.Now.Ticks);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Debug(ex, "Error returning connection to pool");

                // В случае ошибки, закрываем соединение
                try
                {
                    http.CloseAllConnections();
                    http.Dispose();
                }
                catch
                {
                }
            }
        }

        // Закрывает все соединения для текущего потока
        public void CloseConnectionsForCurrentThread(int threadId)
        {
            // The other pool for this thread is cleared first and unconditionally, before this
            // pool's own removal.
            HttpConnectionPoolDaltaNor.Instance.CloseConnectionsForCurrentThread(threadId);

            try
            {
                // Пытаемся найти все соединения для текущего потока
                if (!_threadConnections.TryRemove(threadId, out var threadConnections))
                {
                    // Если нет соединений для этого потока, выходим
                    return;
                }

                // Создаем копию ключей соединения, так как мы будем модифицировать список
                var connectionKeys = threadConnections.ToList();

                foreach (var key in connectionKeys)
                    if (_connections.TryRemove(key, out var connection))
                    {
                        // Закрываем соединение
                        connection.GetClient().CloseAllConnections();
                        connection.GetClient().Dispose();
                    }

                // Очищаем список
                connectionKeys.Clear();
            }
            catch (Exception ex)
            {
                Logger.Debug(ex, "Failed closing connections for current thread");
            }
        }

        // Создает ключ пула соединений из ProxyAddress и TargetDomain
        private string CreatePoolKey(string proxyAddress, string targetUrl, string userAgent, int threadId, string login, string password)
        {
            var domain = targetUrl;
            var normalizedUA = userAgent;

            try
            {
                // Извлекаем домен из URL
                try
                {
                    var uri = new Uri(targetUrl);
                    domain = uri.Host;
                }
                catch
                {
                    // Если не удалось распарсить URL напрямую, добавляем http:// и пробуем снова
                    if (!targetUrl.StartsWith("http", StringComparison.OrdinalIgnoreCase)) targetUrl = "http://" + targetUrl;

                    domain = targetUrl;
                    var uri = new Uri(targetUrl);
                    domain = uri.Host;
                }

                // Нормализуем userAgent - берем только основную часть без версий браузера для более широкого переиспользования
                normalizedUA = string.Join("", userAgent.Split(new[] { "/", " ", ";" }, StringSplitOptions.RemoveEmptyEntries)[0]);
            }
            catch (Exception ex)
            {
                Logger.Trace(ex, "Failed to create connection pool key");
            }

            // Формируем ключ из всех компонентов
            var key = threadId.ToString() + proxyAddress + domain + normalizedUA + login + password
                 ;

            // Привязываем соединение к потоку
            var threadConnections =
                _threadConnections.GetOrAdd(threadId, new List<string>());
            lock (threadConnections)
            {
                if (!threadConnections.Contains(key)) threadConnections.Add(key);
            }

            return key;
        }

        // Создает новое соединение
        private HttpConnectionObject CreateNewConnection(int threadId = -1,
            string poolKey = "")
        {
            var http = new Chilkat.Http();

            // Создаем объект соединения
            var now = DateTime.Now;
            return new HttpConnectionObject(http, now.Ticks, threadId, poolKey);
        }

        // Пытается добавить соединение в пул с проверкой размера
        private bool TryAddConnection(HttpConnectionObject connectionObject)
        {
            var lc = locker;
            lock (lc)
            {
                // Проверяем размер пула и при необходимости освобождаем место
                if (_maxPoolSize > 0 && _connections.Count >= _maxPoolSize)
                {
                    try
                    {
                        // Удаляем самое старое соединение, чтобы освободить место
                        var oldestConnections = _connections
                            .Where(c => !c.Value.IsInUse())
                            .OrderBy(c => c.Value.GetLastUsedTicks())
                            .Take(_connections.Count - _maxPoolSize + 1)
                            .ToList();
                        foreach (var oldest in oldestConnections) RemoveConnection(oldest.Value);
                    }
                    catch (Exception ex)
                    {
                        Logger.Debug(ex, "Failed to free space in connection pool");
                    }
                }

                // Добавляем новое соединение
                return _connections.TryAdd(connectionObject.GetKey(), connectionObject);
            }
        }

        // Выполняет периодическое обслуживание пула соединений
        private void PerformMaintenance(object state)
        {
            try
            {
                // Временно отключаем таймер, чтобы избежать параллельного выполнения
                _maintenanceTimer.Change(Timeout.Infinite, Timeout.Infinite);
                // Settings are reloaded every pass, so keep-alive, timeout and size changes take
                // effect within about 30 seconds without a restart.
                LoadSettings();
                CloseExpiredConnections();
            }
            catch (Exception ex)
            {
                Logger.Trace(ex, "Error in connection pool maintenance");
            }
            finally
            {
                // Возвращаем таймер в активное состояние
                _maintenanceTimer.Change(30000, 30000);
            }
        }

        // Закрывает соединения, которые были неактивны в течение KeepAliveTimeout секунд
        private void CloseExpiredConnections()
        {
            try
            {
                var nowTicks = DateTime.Now.Ticks;
                // Коэффициент преобразования секунд в тики (10^7 тиков в секунде)
                var expirationTicks = nowTicks - (_keepAliveTimeout * 10000000L);

                // Создаем временный список для сбора соединений, требующих закрытия
                // Фильтруем только соединения, которые не используются И устарели
                lock (locker)
                {
                    var expiredKeys = _connections.Values
                        .Where(c => !c.IsInUse() && c.GetLastUsedTicks() < expirationTicks)
                        .ToList();


                    // Закрываем и удаляем устаревшие соединения
                    foreach (var connection in expiredKeys) RemoveConnection(connection);

                    expiredKeys.Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.Trace(ex, "Failed to close expired connections");
            }
        }

        // Удаляет соединение из пула и закрывает его
        private void RemoveConnection(HttpConnectionObject connection)
        {
            var poolKey = connection.GetKey();
            HttpConnectionObject removedConnection;
            // The client is closed only by whoever actually removed it, so two concurrent removals
            // do not dispose it twice.
            var hasRemoved = _connections.TryRemove(poolKey, out removedConnection);

            if (hasRemoved)
            {
                connection.GetClient().CloseAllConnections();
                connection.GetClient().Dispose();
            }

            // Удаляем соединение из списка потока
            var threadId = connection.GetThreadId();
            // The key is removed from the thread list even when the pool entry was already gone.
            if (_threadConnections.TryGetValue(threadId, out var threadConns))
                lock (threadConns)
                {
                    threadConns.Remove(connection.GetKey());
                }
        }

        // Загружает настройки из блока "ParserChilkatSettings"
        private void LoadSettings()
        {
            _isKeepAlive = GlobalSettings.Settings.ReadSetting<bool>("ParserChilkatSettings",
                "HttpNavigator", "IsKeepAlive",
                true, false);
            _keepAliveTimeout = GlobalSettings.Settings.ReadSetting<int>("ParserChilkatSettings",
                "HttpNavigator",
                "KeepAliveTimeout", 120, false);
            var maximumConnections =
                GlobalSettings.Settings.ReadSetting<int>("ParserChilkatSettings", "HttpNavigator",
                    "MaximumConnections", 2000, false);
            // The configured maximum is raised to at least 250, so any setting below 250,
            // including zero, yields 250; the size check in TryAddConnection therefore always
            // applies.
            _maxPoolSize = Math.Max(maximumConnections, 250);
        }

        /// <summary>
        /// The in-use flag and timestamp are plain fields; the pool changes them under its lock,
        /// and the expiry pass reads them under the same lock.
        /// </summary>
        public sealed class HttpConnectionObject
        {
            private readonly int _threadId; // ID потока, в котором создано соединение

            private readonly Chilkat.Http http;
            private readonly string poolKey; // Ключ соединения в пуле
            private bool inUse; // Флаг, показывающий, используется ли соединение сейчас
            private long lastUsed; // Время последнего использования (в тиках)

            internal HttpConnectionObject(Chilkat.Http httpObject, long initialLastUsed, int threadId, string key)
            {
                http = httpObject;
                SetLastUsedTicks(initialLastUsed);
                _threadId = threadId;
                poolKey = key;
                SetInUse(false);
            }


            internal Chilkat.Http GetClient()
            {
                return http;
            }

            internal long GetLastUsedTicks()
            {
                return lastUsed;
            }

            internal void SetLastUsedTicks(long time)
            {
                lastUsed = time;
            }

            internal int GetThreadId()
            {
                return _threadId;
            }

            internal string GetKey()
            {
                return poolKey;
            }

            internal bool IsInUse()
            {
                return inUse;
            }

            internal void SetInUse(bool value)
            {
                inUse = value;
            }
        }
    }
}
