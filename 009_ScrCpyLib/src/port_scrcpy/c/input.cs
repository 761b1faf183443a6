using System.Runtime.InteropServices;

namespace ScrCpyLib.port_scrcpy.c
{
    /*
    * Enumeration of all sources in android.
    *
    * See InputDevice.java in the Android framework:
    * http://developer.android.com/reference/android/view/InputDevice.html
    */
    internal enum android_input_source : int
    {
        AINPUT_SOURCE_UNKNOWN = 0x00000000,
        /// <summary>
        /// Each source ORs its class bits into the low byte, which AINPUT_SOURCE_CLASS_MASK
        /// extracts.
        /// </summary>
        AINPUT_SOURCE_KEYBOARD = 0x00000100 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_BUTTON,
        AINPUT_SOURCE_DPAD = 0x00000200 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_BUTTON,
        AINPUT_SOURCE_GAMEPAD = 0x00000400 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_BUTTON,
        AINPUT_SOURCE_TOUCHSCREEN = 0x00001000 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_POINTER,
        AINPUT_SOURCE_MOUSE = 0x00002000 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_POINTER,
        AINPUT_SOURCE_STYLUS = 0x00004000 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_POINTER,
        /// <summary>
        /// Includes all stylus bits, so a Bluetooth stylus also matches a STYLUS test.
        /// </summary>
        AINPUT_SOURCE_BLUETOOTH_STYLUS = 0x00008000 | AINPUT_SOURCE_STYLUS,
        AINPUT_SOURCE_TRACKBALL = 0x00010000 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_NAVIGATION,
        AINPUT_SOURCE_MOUSE_RELATIVE = 0x00020000 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_NAVIGATION,
        AINPUT_SOURCE_TOUCHPAD = 0x00100000 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_POSITION,
        AINPUT_SOURCE_TOUCH_NAVIGATION = 0x00200000 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_NONE,
        AINPUT_SOURCE_JOYSTICK = 0x01000000 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_JOYSTICK,
        AINPUT_SOURCE_ROTARY_ENCODER = 0x00400000 | (int)android_input_source_class.AINPUT_SOURCE_CLASS_NONE,
    }

    /*
    * Input event types.
    */
    internal enum android_input_event_type : int
    {
        /* Indicates that the input event is a key event. */
        AINPUT_EVENT_TYPE_KEY = 1,
        /* Indicates that the input event is a motion event. */
        AINPUT_EVENT_TYPE_MOTION = 2,
    }

    /*
    * Input source masks.
    */
    internal enum android_input_source_class : int
    {
        /* Mask for input source classes.
         * This using `& 0xff` instead of `& 0x0000ff00` because mouse doesn't fall into
         * any class (see: AINPUT_SOURCE_CLASS_POINTER), and so AINPUT_SOURCE_MOUSE would be 0.
         */
        AINPUT_SOURCE_CLASS_MASK = 0xff,
        AINPUT_SOURCE_CLASS_NONE = 0x00000000,
        AINPUT_SOURCE_CLASS_BUTTON = 0x00000001,
        AINPUT_SOURCE_CLASS_POINTER = 0x00000002,
        AINPUT_SOURCE_CLASS_NAVIGATION = 0x00000004,
        AINPUT_SOURCE_CLASS_POSITION = 0x00000008,
        AINPUT_SOURCE_CLASS_JOYSTICK = 0x00000010,
    }

    /*
    * Keyboard types.
    *
    * Refer to the documentation on android.view.KeyCharacterMap for details.
    */
    enum android_keyboard_type : int
    {
        AINPUT_KEYBOARD_TYPE_NONE = 0,
        AINPUT_KEYBOARD_TYPE_NON_ALPHABETIC = 1,
        AINPUT_KEYBOARD_TYPE_ALPHABETIC = 2,
    }

    /// <summary>
    /// Two overloads bind memcpy from different native libraries; they are selected by pointer
    /// type.
    /// </summary>
    internal static class WinAPi
    {
        [DllImport("ntdll.dll", CallingConvention=CallingConvention.Cdecl)]
        internal static extern unsafe void* memcpy(void *dst, void *src, int count);
        
        [DllImport("msvcrt.dll", CallingConvention=CallingConvention.Cdecl)]
        internal static extern unsafe byte* memcpy(byte *dst, byte *src, int count);
    }
}
