namespace ScrCpyLib.port_scrcpy.c
{
    enum android_keyevent_action : int
    {
        AKEY_EVENT_ACTION_DOWN = 0,
        AKEY_EVENT_ACTION_UP = 1,
    }
}
