// Stand-in for DevExpress.Skins.Skin, the skin engine's data for one product (common, bars,
// grid, ...) of a named skin. No skin data ships here: a skin and its elements are made empty on
// first use and hold what the callers put in them for the rest of the process.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Svg;

namespace DevExpress.Skins
{
    public class Skin
    {
        private static readonly Dictionary<string, Skin> Skins = new Dictionary<string, Skin>();

        private readonly Dictionary<string, SkinElement> _elements = new Dictionary<string, SkinElement>();

        private Skin(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public Dictionary<string, Color> Colors { get; } = new Dictionary<string, Color>();

        public SvgPaletteDictionary CustomSvgPalettes { get; } = new SvgPaletteDictionary();

        public Dictionary<ObjectState, SvgPalette> SvgPalettes { get; } = Enum.GetValues(typeof(ObjectState)).Cast<ObjectState>().ToDictionary(state => state, state => new SvgPalette());

        public SkinElement this[string elementName]
        {
            get
            {
                lock (_elements)
                {
                    if (!_elements.TryGetValue(elementName, out SkinElement element))
                        _elements[elementName] = element = new SkinElement(elementName);
                    return element;
                }
            }
        }

        internal static Skin GetSkin(string product, ISkinProvider provider)
        {
            lock (Skins)
            {
                string key = product + "/" + provider.SkinName;
                if (!Skins.TryGetValue(key, out Skin skin))
                    Skins[key] = skin = new Skin(provider.SkinName);
                return skin;
            }
        }
    }
}
