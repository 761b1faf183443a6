using System.ServiceModel;

namespace Global.WcfHelpers
{
    /// <summary>
    /// Открытый канал к сервису и его фабрика.
    /// </summary>
    public class WcfKeeper<T> where T : class
    {
        private readonly ChannelFactory<T> _factory;

        internal WcfKeeper(ChannelFactory<T> factory, T service)
        {
            _factory = factory;
            Service = service;
        }

        public T Service { get; private set; }

        /// <summary>
        /// Закрывает канал и фабрику; повторный вызов ничего не делает.
        /// </summary>
        public void Close()
        {
            Close((ICommunicationObject)Service);
            Close(_factory);
        }

        private static void Close(ICommunicationObject obj)
        {
            if (obj.State == CommunicationState.Closed)
                return;
            try
            {
                if (obj.State == CommunicationState.Faulted)
                    obj.Abort();
                else
                    obj.Close();
            }
            catch
            {
                obj.Abort();
            }
        }
    }
}
