namespace ScrCpyLib.port_scrcpy.c
{
    struct screen
    {
        internal size frame_size;
        internal size real_size;
    }
}
