// Stand-in for DevExpress.Utils.AppearanceOptions: which settings of an AppearanceObject are used.
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }
    }
}
