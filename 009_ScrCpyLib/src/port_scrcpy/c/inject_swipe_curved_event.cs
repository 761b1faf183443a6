namespace ScrCpyLib.port_scrcpy.c
{
    struct inject_swipe_curved_event
    {
        internal point startPoint;
        internal point pivotPoint;
        internal point endPoint;
        internal uint duration;
        internal uint tapDuration;
    }
}
