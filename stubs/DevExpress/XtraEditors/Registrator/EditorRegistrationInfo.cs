// Stand-in for DevExpress.XtraEditors.Registrator.EditorRegistrationInfo, the registry of editor
// types that a control library may import; nothing registers here.
namespace DevExpress.XtraEditors.Registrator
{
    public class EditorRegistrationInfo
    {
    }
}
