namespace ScrCpyLib.port_scrcpy.c
{
    public struct size
    {
        internal ushort width;
        internal ushort height;
    }
}
