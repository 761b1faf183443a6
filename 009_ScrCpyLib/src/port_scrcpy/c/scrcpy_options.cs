namespace ScrCpyLib.port_scrcpy.c
{
    public struct scrcpy_options
    {
        internal size real_size;
        internal size frame_size;
    }
}
