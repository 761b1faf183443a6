using System.Collections.Generic;

namespace SupportLib
{
    /// <summary>
    /// A sale of the user: its id, the computers bound to it, and whether this computer is to be
    /// activated under it.
    /// </summary>
    public class SaleDescription
    {
        public string Id { get; set; }

        public bool NeedActivate { get; set; }

        public List<HardwareDescription> HardwareList { get; set; } = new List<HardwareDescription>();
    }
}
