namespace ScrCpyLib.port_scrcpy.c
{
    /// <summary>
    /// The type byte that opens every control message. The first values follow scrcpy's protocol;
    /// the others are this server's own messages.
    /// </summary>
    enum control_msg_type : byte
    {
        CONTROL_MSG_TYPE_INJECT_KEYCODE = 0,
        CONTROL_MSG_TYPE_INJECT_TEXT = 1,
        CONTROL_MSG_TYPE_INJECT_TOUCH_EVENT = 2,
        CONTROL_MSG_TYPE_BACK_OR_SCREEN_ON = 4,
        CONTROL_MSG_TYPE_EXPAND_NOTIFICATION_PANEL = 5,
        CONTROL_MSG_TYPE_COLLAPSE_PANELS = 7,
        CONTROL_MSG_TYPE_GET_CLIPBOARD = 8,
        CONTROL_MSG_TYPE_SET_CLIPBOARD = 9,
        CONTROL_MSG_TYPE_ROTATE_DEVICE = 11,
        CONTROL_MSG_TYPE_INJECT_TEXT_INTENT = 18,
        CONTROL_MSG_TYPE_REMOVE_TASK = 19,
        CONTROL_MSG_TYPE_INJECT_SWIPE_EVENT = 20,
        CONTROL_MSG_TYPE_INJECT_LONG_SWIPE_EVENT = 21,
        CONTROL_MSG_TYPE_INJECT_SWIPE_CURVED_EVENT = 22,
        CONTROL_MSG_TYPE_INJECT_LONG_SWIPE_CURVED_EVENT = 23,
        CONTROL_MSG_TYPE_INJECT_TWO_FINGER_EVENT = 24,
        CONTROL_MSG_TYPE_GET_NOTIFICATION = 25,
        CONTROL_MSG_TYPE_GET_APPLICATION_INFO = 26,
        CONTROL_MSG_TYPE_QUIT = 27,
    }
}
