namespace ScrCpyLib.port_scrcpy.c
{
    struct position
    {
        internal point point;
        internal size screen_size;
    }
}
