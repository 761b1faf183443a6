// Stand-in for DevExpress.Utils.Svg.SvgElement: one drawn element of an SvgImage, as handed to
// the action of SvgImage.Clone.
namespace DevExpress.Utils.Svg
{
    public class SvgElement
    {
        internal SvgElement(global::Svg.SvgElement element)
        {
            Element = element;
        }

        internal global::Svg.SvgElement Element { get; }
    }
}
