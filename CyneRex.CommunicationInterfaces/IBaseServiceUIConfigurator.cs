namespace CyneRex.CommunicationInterfaces
{
    /// <summary>
    /// Настройка интерфейса сервиса серверных форм.
    /// </summary>
    public interface IBaseServiceUIConfigurator
    {
        void SetProxy(string proxy);
    }
}
