namespace ScrCpyLib.port_scrcpy.c
{
    struct inject_touch_event
    {
        internal android_motionevent_action action;
        internal ulong pointer_id;
        internal position position;
        internal float pressure;
        internal android_motionevent_buttons action_button;
        internal android_motionevent_buttons buttons;
    }
}
