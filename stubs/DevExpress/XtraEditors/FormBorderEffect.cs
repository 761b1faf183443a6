// Stand-in for DevExpress.XtraEditors.FormBorderEffect: the effect drawn around a skinned form.
namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect
    {
        Default,
        None,
        Shadow,
        Glow
    }
}
