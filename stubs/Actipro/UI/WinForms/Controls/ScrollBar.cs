// Stand-in for ActiproSoftware.UI.WinForms.Controls.ScrollBar, a scroll bar that a renderer draws,
// with the parts and commands a renderer reads. The stand-in SyntaxEditor scrolls with WinForms
// scroll bars, so it makes none of these.
using System.Drawing;

namespace ActiproSoftware.UI.WinForms.Controls
{
    public class ScrollBar
    {
        public Orientation Orientation { get; }

        public bool Enabled { get; }

        public Rectangle BarrelBeforeThumbBounds { get; }

        public Rectangle BarrelAfterThumbBounds { get; }

        public object CurrentScrollCommand { get; }

        public object DecreaseSmallCommand { get; }

        public object IncreaseSmallCommand { get; }

        public object DecreaseLargeCommand { get; }

        public object IncreaseLargeCommand { get; }
    }
}
