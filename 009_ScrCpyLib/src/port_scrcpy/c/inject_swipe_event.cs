namespace ScrCpyLib.port_scrcpy.c
{
    struct inject_swipe_event
    {
        internal point startPoint;
        internal point endPoint;
        internal uint duration;
        internal uint tapDuration;
    }
}
