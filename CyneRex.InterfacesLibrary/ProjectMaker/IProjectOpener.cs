using System.ServiceModel;

namespace CyneRex.InterfacesLibrary.ProjectMaker
{
    /// <summary>
    /// Сервис редактора проектов: открытие проектов и выбор действия в проекте.
    /// </summary>
    [ServiceContract]
    public interface IProjectOpener : IWcfService
    {
        [OperationContract]
        void SelectActionInProject(string projectPath, string actionId);

        [OperationContract]
        void OpenProjects(string[] projectPaths);

        [OperationContract]
        void OpenProject(string projectPath);
    }
}
