using System.ServiceModel;

namespace CyneRex.InterfacesLibrary
{
    /// <summary>
    /// Общая часть WCF-сервисов продукта: проверка, что сервис отвечает.
    /// </summary>
    [ServiceContract]
    public interface IWcfService
    {
        [OperationContract]
        void IsAlive();
    }
}
