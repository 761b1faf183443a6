/*
 * Plain event classes that carry finger, text, clipboard and key data as internal fields. The
 * finger and keyboard ones map onto the touch, swipe and key messages in the control code.
 */
using System;

namespace ScrCpyLib
{
    /// <summary>
    /// Adds the third and fourth coordinates used by a two-finger swipe to the fields it inherits.
    /// </summary>
    public class SDL_SwipeTwoFingerEvent : SDL_SwipeFingerEvent
    {
        internal uint x3;
        internal uint y3;
        internal uint x4;
        internal uint y4;
    }
    public class SDL_TouchFingerEvent : SDL_Event
    {
        internal uint x;
        internal uint y;
        internal UInt64 fingerId;
        internal float pressure;
    }
    public class SDL_TextInputEvent : SDL_Event
    {
        internal string text;
    }

    public class SDL_ClipboardTextInputEvent : SDL_Event
    {
        internal string text;
        internal byte paste;
    }

    public class SDL_KeyboardEvent : SDL_Event
    {
        internal keysym keysym;

    }
    /// <summary>
    /// Holds a modifier mask and a key code; the keycode converter reads the code directly as an
    /// Android keycode.
    /// </summary>
    public class keysym
    {
        internal UInt16 mod;
        internal int keyCode;
    }
}
