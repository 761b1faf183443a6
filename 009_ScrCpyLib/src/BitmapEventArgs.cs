using System;
using System.Drawing;

namespace ScrCpyLib
{
    /// <summary>
    /// A captured screen frame.
    /// </summary>
    public class BitmapEventArgs : EventArgs
    {
        public BitmapEventArgs(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; }
    }
}
