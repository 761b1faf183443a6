using System;
using CyneRex.InterfacesLibrary.Enums.Http;

namespace Global.Browser
{
    /// <summary>
    /// Запрос, который хост передаёт процессу-исполнителю HTTP.
    /// </summary>
    [Serializable]
    public class ParseData
    {
        public HttpClientSettings HttpClientSetting { get; set; }

        /// <summary>
        /// Номер запроса, который даёт ему исполнитель.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Поток вызывающего: соединения исполнителя держатся по потокам.
        /// </summary>
        public int ThreadId { get; set; }

        public string TargetAddress { get; set; }

        /// <summary>
        /// Тело запроса POST; null - запрос GET.
        /// </summary>
        public string PostData { get; set; }

        public string Referer { get; set; }

        /// <summary>
        /// Дополнительные заголовки запроса, "Имя: значение".
        /// </summary>
        public string[] Headers { get; set; }

        public string UserAgent { get; set; }

        /// <summary>
        /// HTTP-прокси; пусто - без прокси.
        /// </summary>
        public string ProxyAddress { get; set; }

        public int ProxyPort { get; set; }

        public string ProxyLogin { get; set; }

        public string ProxyPassword { get; set; }

        /// <summary>
        /// Таймаут запроса, мс.
        /// </summary>
        public int Timeout { get; set; }

        public bool IsAborted { get; set; }

        public ResponceType Responce { get; set; }

        public bool NeedReturnResultBytes { get; set; }

        public bool NeedReturnResultCookie { get; set; }

        /// <summary>
        /// Папка для сохраняемых файлов; пусто - временная папка.
        /// </summary>
        public string DownloadsPath { get; set; }

        /// <summary>
        /// Cookie запроса; исполнитель добавляет в них полученные. Передаётся байтами (см. BeforeTransfer).
        /// </summary>
        [field: NonSerialized]
        public CookieContainer CookieContainer { get; set; }

        private byte[] _cookieBytes;

        /// <summary>
        /// Не передавать хосту уведомления монитора трафика.
        /// </summary>
        public bool IgnoreObserverEvents { get; set; }

        /// <summary>
        /// Перед передачей исполнителю; hasObservers - есть ли подписчики на уведомления трафика.
        /// </summary>
        public void BeforeTransfer(bool hasObservers)
        {
            if (!hasObservers)
                IgnoreObserverEvents = true;
            _cookieBytes = CookieContainer?.Export();
        }

        /// <summary>
        /// В исполнителе: восстанавливает cookie, переданные хостом.
        /// </summary>
        public void AfterTransfer()
        {
            AfterTransfer(_cookieBytes);
        }

        /// <summary>
        /// После ответа исполнителя; cookieBytes - cookie, выгруженные исполнителем.
        /// </summary>
        public void AfterTransfer(byte[] cookieBytes)
        {
            if (cookieBytes != null)
                CookieContainer = CookieContainer.Import(cookieBytes);
        }
    }
}
