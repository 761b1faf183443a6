using System;


namespace CommonTypes
{
    public static class DateTimeUtil
    {
        /// <summary>
        /// defined time
        /// </summary>
        public static readonly DateTime UnixEpoch;
        /// <summary>
        /// current time by seconds
        /// </summary>
        private static ulong _curTime;

        static DateTimeUtil()
        {
            UnixEpoch = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);
        }

        //обработка времени

        /// <summary>
        /// возвращает время в секундах 2 эпохи
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static ulong ConvertToUint64(DateTime time)
        {
            // This assumes time is UTC, because the epoch is UTC but the Kind of time is not
            // checked. Times before 1970 give a negative value cast to ulong.
            return (ulong)(time - UnixEpoch).TotalSeconds;
        }

        /// <summary>
        /// возвращает объект дата и время
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        public static DateTime ConvertToDateTime(ulong seconds)
        {
            TimeSpan stamp = TimeSpan.FromSeconds(seconds);
            return UnixEpoch + stamp;
        }

        /// <summary>
        /// быстро возвращает текущее время
        /// </summary>
        /// <returns></returns>
        [Obsolete("Обработка метода отключена внутри класса", true)]
        public static ulong NowFast()
        {
            // Callback is never attached to a timer here, so _curTime is never updated.
            return _curTime;
        }

        private static void Callback(object state)
        {
            _curTime = ConvertToUint64(DateTime.Now);
        }
    }
}
