using System.ServiceModel;

namespace CyneRex.InterfacesLibrary.ProjectMaker
{
    /// <summary>
    /// Сервис редактора проектов: подключение плагина из файла.
    /// </summary>
    [ServiceContract]
    public interface IPluginLoader : IWcfService
    {
        [OperationContract]
        bool AddPlugin(string pluginPath);
    }
}
