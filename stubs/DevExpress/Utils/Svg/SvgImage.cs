// Stand-in for DevExpress.Utils.Svg.SvgImage: an SVG picture, read, recoloured and drawn by the
// Svg package.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using SvgColourServer = Svg.SvgColourServer;
using SvgDocument = Svg.SvgDocument;
using SvgVisualElement = Svg.SvgVisualElement;

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
        private readonly SvgDocument _document;

        public SvgImage(Stream stream)
        {
            _document = SvgDocument.Open<SvgDocument>(stream);
        }

        private SvgImage(SvgDocument document)
        {
            _document = document;
        }

        public double Width => _document.Width.Value;

        public double Height => _document.Height.Value;

        /// <summary>
        /// Copies the picture and hands each drawn element with its properties to the action; a
        /// "Fill" the action puts in the table, as HTML colour text, becomes that element's fill.
        /// </summary>
        public SvgImage Clone(Action<SvgElement, Hashtable> changeProperties)
        {
            SvgDocument copy = (SvgDocument)_document.DeepCopy<SvgDocument>();
            foreach (global::Svg.SvgElement element in copy.Descendants())
            {
                if (!(element is SvgVisualElement visual))
                    continue;
                string fill = (visual.Fill as SvgColourServer) != null ? ColorTranslator.ToHtml(((SvgColourServer)visual.Fill).Colour) : null;
                Hashtable properties = new Hashtable { ["Fill"] = fill };
                changeProperties(new SvgElement(visual), properties);
                if (properties["Fill"] is string newFill && newFill != fill)
                    visual.Fill = new SvgColourServer(ColorTranslator.FromHtml(newFill));
            }
            return new SvgImage(copy);
        }

        /// <summary>
        /// Draws the picture at the graphics origin, scaled. The palette recolours nothing here:
        /// no caller passes one.
        /// </summary>
        public void RenderToGraphics(Graphics graphics, ISvgPaletteProvider palette, double scale)
        {
            var state = graphics.Save();
            graphics.ScaleTransform((float)scale, (float)scale);
            _document.Draw(graphics);
            graphics.Restore(state);
        }

        /// <summary>
        /// The picture drawn on a bitmap of that size (its own size when empty).
        /// </summary>
        internal Bitmap ToBitmap(Size size)
        {
            if (size.IsEmpty)
                size = new Size((int)Width, (int)Height);
            Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
            using (Graphics graphics = Graphics.FromImage(bitmap))
                RenderToGraphics(graphics, null, Math.Min(size.Width / Width, size.Height / Height));
            return bitmap;
        }
    }
}
