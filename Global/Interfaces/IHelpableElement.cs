using Global.EnumTypes;

namespace Global.Interfaces
{
    /// <summary>
    /// Элемент интерфейса, у которого есть страница справки.
    /// </summary>
    public interface IHelpableElement
    {
        HelpLinks Link { get; }
    }
}
