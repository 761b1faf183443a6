namespace ScrCpyLib.port_scrcpy.c
{
    struct inject_swipe_two_finger_event
    {
        internal point startPoint1;
        internal point endPoint1;
        internal point startPoint2;
        internal point endPoint2;
        internal uint duration;
    }
}
