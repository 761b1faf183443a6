// Stand-in for DevExpress.XtraBars.BarCanDockStyle: the sides a user may dock a bar to.
using System;

namespace DevExpress.XtraBars
{
    [Flags]
    public enum BarCanDockStyle
    {
        None = 0,
        Floating = 1,
        Left = 2,
        Top = 4,
        Right = 8,
        Bottom = 16,
        Standalone = 32,
        All = Floating | Left | Top | Right | Bottom | Standalone
    }
}
