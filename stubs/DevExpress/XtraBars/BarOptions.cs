// Stand-in for DevExpress.XtraBars.BarOptions: how a user may change a bar; the stand-in's bars
// are not customized, so these are kept only.
namespace DevExpress.XtraBars
{
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;

        public bool DisableClose { get; set; }

        public bool DisableCustomization { get; set; }

        public bool DrawDragBorder { get; set; } = true;

        public bool UseWholeRow { get; set; }
    }
}
