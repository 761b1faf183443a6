namespace ScrCpyLib.port_scrcpy.c
{
    enum copy_key : byte
    {
        COPY_KEY_NONE = 0,
    }
}
