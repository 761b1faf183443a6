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

        public string TargetAddress { get; set; }

        /// <summary>
        /// Время на запрос, мс.
        /// </summary>
        public int Timeout { get; set; }

        public ResponceType Responce { get; set; }

        public bool NeedReturnResultBytes { get; set; }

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
        }

        /// <summary>
        /// После ответа исполнителя; cookieBytes - cookie, выгруженные исполнителем.
        /// </summary>
        public void AfterTransfer(byte[] cookieBytes)
        {
        }
    }
}
