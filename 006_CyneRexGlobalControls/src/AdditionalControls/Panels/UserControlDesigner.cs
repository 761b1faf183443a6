using System.Windows.Forms.Design;

namespace CyneRex.GlobalControls.AdditionalControls.Panels
{
    /// <summary>
    /// Дизайнер, в котором на контрол можно класть другие контролы.
    /// </summary>
    public class UserControlDesigner : ParentControlDesigner
    {
    }
}
