// Stand-in for DevExpress.XtraEditors.Helpers.IconSetImageLoader: only its SkinProvider, which
// names a skin to fetch skin parts from.
using DevExpress.Skins;

namespace DevExpress.XtraEditors.Helpers
{
    public static class IconSetImageLoader
    {
        public class SkinProvider : ISkinProvider
        {
            public SkinProvider(string skinName)
            {
                SkinName = skinName;
            }

            public string SkinName { get; }
        }
    }
}
