namespace ScrCpyLib.port_scrcpy.c
{
    /// <summary>
    /// Android key codes (KeyEvent.KEYCODE_*); callers cast any Android key code to this type.
    /// </summary>
    enum android_keycode : int
    {
        AKEYCODE_UNKNOWN = 0,
        AKEYCODE_HOME = 3,
        AKEYCODE_BACK = 4,
        AKEYCODE_VOLUME_UP = 24,
        AKEYCODE_VOLUME_DOWN = 25,
        AKEYCODE_POWER = 26,
        AKEYCODE_MENU = 82,
        AKEYCODE_APP_SWITCH = 187,
        AKEYCODE_CUT = 277,
        AKEYCODE_COPY = 278,
    }
}
