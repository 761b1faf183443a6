namespace ScrCpyLib.port_scrcpy.c
{
    struct set_clipboard
    {
        internal ulong sequence;
        internal string text;
        internal byte paste;
    }
}
