namespace ScrCpyLib.port_scrcpy.c
{
    enum android_motionevent_buttons : int
    {
        AMOTION_EVENT_BUTTON_PRIMARY = 1 << 0,
    }
}
