namespace ScrCpyLib.port_scrcpy.c
{
    enum android_metastate : int
    {
        AMETA_NONE = 0,
    }
}
