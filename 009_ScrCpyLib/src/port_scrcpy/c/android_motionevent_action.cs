namespace ScrCpyLib.port_scrcpy.c
{
    enum android_motionevent_action : int
    {
        AMOTION_EVENT_ACTION_DOWN = 0,
        AMOTION_EVENT_ACTION_UP = 1,
        AMOTION_EVENT_ACTION_MOVE = 2,
    }
}
