// Stand-in for Chilkat's abort-check event data: the handler sets Abort to stop the request.
using System;

namespace Chilkat
{
    public class AbortCheckEventArgs : EventArgs
    {
        public bool Abort { get; set; }
    }
}
