namespace ScrCpyLib.port_scrcpy.c
{
    struct inject_keycode
    {
        internal android_keyevent_action action;
        internal android_keycode keycode;
        internal uint repeat;
        internal android_metastate metastate;
    }
}
