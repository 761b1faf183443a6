// Stand-in for a form of the browser-instance server (not in the repository): its place, size,
// visibility and the handles it reports, kept in memory.
using System.Drawing;

namespace BrowserInstance
{
    public class ServerForm
    {
        public int Handle { get; set; }

        public int FormHandle { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public bool Visible { get; set; }

        public bool Active { get; set; }
    }
}
