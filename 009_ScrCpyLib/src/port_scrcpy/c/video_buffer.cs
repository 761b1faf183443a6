namespace ScrCpyLib.port_scrcpy.c
{
    struct video_buffer
    {
    }
}
