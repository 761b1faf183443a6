// Stand-in for DevExpress.Skins.FormSkins: the skin of forms, and the names of its elements.
namespace DevExpress.Skins
{
    public static class FormSkins
    {
        public static Skin GetSkin(ISkinProvider provider) => Skin.GetSkin("Form", provider);
    }
}
