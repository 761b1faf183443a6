// Stand-in for DevExpress.LookAndFeel.SkinStyle: the names of the skins, as text.
namespace DevExpress.LookAndFeel
{
    public class SkinStyle
    {
        private readonly string _name;

        private SkinStyle(string name)
        {
            _name = name;
        }

        public static SkinStyle Bezier { get; } = new SkinStyle("Bezier");

        public static implicit operator string(SkinStyle style) => style._name;
    }
}
