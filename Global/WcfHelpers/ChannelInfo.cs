using System;

namespace Global.WcfHelpers
{
    /// <summary>
    /// Куда и как подключается <see cref="WcfHelper.CreateChannel{T}(out WcfKeeper{T}, ChannelInfo, int?)"/>.
    /// </summary>
    public class ChannelInfo
    {
        /// <summary>
        /// Полный адрес конечной точки net.pipe://localhost/...
        /// </summary>
        public string EndPointAdress { get; set; }

        /// <summary>
        /// Число попыток подключения, раз в секунду.
        /// </summary>
        public int ConnectTriesCount { get; set; }

        public TimeSpan CloseTimeout { get; set; } = TimeSpan.FromMinutes(1);

        public TimeSpan ReceiveTimeout { get; set; } = TimeSpan.FromMinutes(10);

        public TimeSpan SendTimeout { get; set; } = TimeSpan.FromMinutes(1);

        /// <summary>
        /// Время на один вызов; не задано - равно <see cref="SendTimeout"/>.
        /// </summary>
        public TimeSpan OperationTimeout { get; set; }

        /// <summary>
        /// 0 - по умолчанию привязки.
        /// </summary>
        public int MaxConnections { get; set; }
    }
}
