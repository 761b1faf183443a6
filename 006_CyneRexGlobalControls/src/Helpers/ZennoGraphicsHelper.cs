/*
 * Graphics extension helpers. One sets antialiased, high-quality rendering, two draw a shape
 * filled and outlined in one colour and inset so the stroke stays inside the given bounds, and one
 * creates a solid-colour bitmap. The drawing methods leave the Graphics settings as they are, so
 * smooth curves depend on settings such as those from SetHighQualitySettings.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CyneRex.GlobalControls.Helpers
{
    public static class ZennoGraphicsHelper
    {
        public static void SetHighQualitySettings(this Graphics gfx)
        {
            gfx.CompositingQuality = CompositingQuality.HighQuality;
            // SourceOver blends semi-transparent colours with what is already drawn instead of
            // replacing it.
            gfx.CompositingMode = CompositingMode.SourceOver;
            gfx.SmoothingMode = SmoothingMode.AntiAlias;
            gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;
        }

        public static void DrawRoundedRectangle(this Graphics gfx, Rectangle bounds, int cornerRadius, Color color, int penThickness = 1, bool fillRectangle = true)
        {
            using (var roundedRect = new GraphicsPath())
            {
                var d = penThickness;
                var diameter = penThickness / 2;
                // A pen is centred on its path, so the rectangle is shifted by half the thickness
                // and shrunk by the whole thickness. For example, bounds (0,0,100,40) with
                // thickness 3 give (1,1,97,37), since half of 3 is 1 by integer division.
                var rectangle = new Rectangle(bounds.X + diameter, bounds.Y + diameter, bounds.Width - d, bounds.Height - d);
                // cornerRadius is used as the width and height of each arc's box, so the visible
                // corner radius is half of it. The arcs run top-left, top-right, bottom-right,
                // bottom-left, and CloseAllFigures joins them with straight sides.
                roundedRect.AddArc(rectangle.X, rectangle.Y, cornerRadius, cornerRadius, 180, 90);
                roundedRect.AddArc(rectangle.Right - cornerRadius, rectangle.Y, cornerRadius, cornerRadius, 270, 90);
                roundedRect.AddArc(rectangle.Right - cornerRadius, rectangle.Bottom - cornerRadius, cornerRadius, cornerRadius, 0, 90);
                roundedRect.AddArc(rectangle.X, rectangle.Bottom - cornerRadius, cornerRadius, cornerRadius, 90, 90);
                roundedRect.CloseAllFigures();
                using (var brush = new SolidBrush(color))
                {
                    
                    // Fill and outline share one brush, so fillRectangle only decides whether the
                    // interior is painted; the border is drawn either way.
                    if (fillRectangle)
                    {
                        gfx.FillPath(brush, roundedRect);
                    }
                    using (var pen = new Pen(brush, penThickness))
                    {
                        gfx.DrawPath(pen, roundedRect);
                    }
                }
            }
        }

        public static void DrawRectangle(this Graphics gfx, Rectangle bounds, Color color, int penThickness = 1, bool fillRectangle = true)
        {
            var d = penThickness;
            var diameter = penThickness / 2;
            var rectangle = new Rectangle(bounds.X + diameter, bounds.Y + diameter, bounds.Width - d, bounds.Height - d);
            using (var brush = new SolidBrush(color))
            {
                
                if (fillRectangle)
                {
                    gfx.FillRectangle(brush, rectangle);
                }
                using (var pen = new Pen(brush, penThickness))
                {
                    gfx.DrawRectangle(pen, rectangle);
                }
            }
        }

        public static Bitmap GetRectangleIcon(Size size, Color color)
        {
            // The caller owns the returned Bitmap and must dispose it.
            var image = new Bitmap(size.Width, size.Height);
            var rec = new Rectangle(Point.Empty, size);
            using (var gfx = Graphics.FromImage(image))
            {
                gfx.SmoothingMode = SmoothingMode.HighQuality;
                gfx.FillRectangle(new SolidBrush(color), rec);
                gfx.DrawRectangle(new Pen(color), rec);
            }
            return image;
        }
    }
}
