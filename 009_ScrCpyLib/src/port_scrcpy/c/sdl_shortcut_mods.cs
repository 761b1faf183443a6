namespace ScrCpyLib.port_scrcpy.c
{
    struct sdl_shortcut_mods
    {
        internal uint[] data;
        internal int count;
    }
}
