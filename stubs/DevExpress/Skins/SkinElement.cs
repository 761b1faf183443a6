// Stand-in for DevExpress.Skins.SkinElement: one named part of a skin, with its colours, image
// and glyph.
namespace DevExpress.Skins
{
    public class SkinElement
    {
        public SkinElement(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public SkinColor Color { get; } = new SkinColor();

        public SkinImage Image { get; } = new SkinImage();

        public SkinImage Glyph { get; } = new SkinImage();
    }
}
