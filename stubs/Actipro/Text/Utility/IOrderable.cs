// Stand-in for ActiproSoftware.Text.Utility.IOrderable: an object placed among others of its kind
// by its orderings.
using System.Collections.Generic;

namespace ActiproSoftware.Text.Utility
{
    public interface IOrderable
    {
        IEnumerable<Ordering> Orderings { get; }
    }
}
