using System;

namespace Global.WcfHelpers
{
    /// <summary>
    /// Что и где поднимает <see cref="WcfHelper.CreateHost(out System.ServiceModel.ServiceHost, HostInfo)"/>.
    /// </summary>
    public class HostInfo
    {
        /// <summary>
        /// Базовые адреса net.pipe://localhost/...
        /// </summary>
        public Uri[] HostAdresses { get; set; }

        /// <summary>
        /// Тип сервиса; используется, когда <see cref="HostObj"/> не задан.
        /// </summary>
        public Type HostType { get; set; }

        /// <summary>
        /// Готовый экземпляр сервиса (InstanceContextMode.Single).
        /// </summary>
        public object HostObj { get; set; }

        /// <summary>
        /// Адреса конечных точек относительно базового.
        /// </summary>
        public string[] EndPointAdresses { get; set; }

        /// <summary>
        /// Контракт конечных точек.
        /// </summary>
        public Type EndPointType { get; set; }

        public TimeSpan CloseTimeout { get; set; } = TimeSpan.FromMinutes(1);

        public TimeSpan ReceiveTimeout { get; set; } = TimeSpan.FromMinutes(10);

        public TimeSpan SendTimeout { get; set; } = TimeSpan.FromMinutes(1);

        /// <summary>
        /// 0 - по умолчанию привязки.
        /// </summary>
        public int MaxConnections { get; set; }

        /// <summary>
        /// Размер сообщений и буферов; 0 - по умолчанию привязки.
        /// </summary>
        public int OverrideBufferSize { get; set; }
    }
}
