// Stand-in for DevExpress.Utils.SvgImageCollection, a component holding SVG images by index: an
// image added by resource is read from the static property of that name on the resource class.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils
{
    public class SvgImageCollection : Component, ISupportInitialize
    {
        private readonly List<SvgImage> _images = new List<SvgImage>();

        public SvgImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public int Count => _images.Count;

        public SvgImage this[int index] => _images[index];

        public void Add(string name, string resourceName, Type resourceType)
        {
            PropertyInfo property = resourceType.GetProperty(resourceName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            Add((SvgImage)property.GetValue(null));
        }

        public void Add(SvgImage image)
        {
            _images.Add(image);
        }

        public void RemoveAt(int index)
        {
            _images.RemoveAt(index);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
