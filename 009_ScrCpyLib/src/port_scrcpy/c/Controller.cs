/*
 * Serializes input and device-command messages into a big-endian binary layout and sends them over
 * a control socket. controller.process_msg sizes a buffer from the message type and has
 * control_msg_serialize fill it. It then sends exactly the bytes written, treating a short send or
 * an unknown type as failure. Every message starts with a one-byte type, followed by a payload
 * whose offsets are fixed per type. Positions go out as 32-bit coordinates, optionally followed by
 * 16-bit screen dimensions. Strings go out as a 32-bit length prefix plus UTF-8 bytes.
 * event_converter maps SDL event kinds onto Android key and motion actions.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using Microsoft.Extensions.Options;
using static ScrCpyLib.port_scrcpy.c.control_msg;
using static ScrCpyLib.port_scrcpy.c.buffer_util;
using static ScrCpyLib.port_scrcpy.c.net;

namespace ScrCpyLib.port_scrcpy.c
{
    struct buffer_util
    {
        /// <summary>
        /// Writes the most significant byte first, so 0x1234 becomes bytes 0x12, 0x34.
        /// </summary>
        internal static void buffer_write16be(byte[] buf, int startIndex, UInt16 value)
        {
            buf[startIndex] = (byte)(value >> 8);
            buf[startIndex + 1] = (byte)value;
        }
        internal static void buffer_write32be(byte[] buf, int startIndex, UInt32 value)
        {
            buf[startIndex] = (byte)(value >> 24);
            buf[startIndex + 1] = (byte)(value >> 16);
            buf[startIndex + 2] = (byte)(value >> 8);
            buf[startIndex + 3] = (byte)value;
        }
        /// <summary>
        /// The high 32 bits go first, keeping the whole 64-bit value big-endian.
        /// </summary>
        internal static void buffer_write64be(byte[] buf, int startIndex, UInt64 value)
        {
            buffer_write32be(buf, startIndex, (UInt32)(value >> 32));
            buffer_write32be(buf, startIndex + 4, (UInt32)value);
        }

    }

    struct point
    {
        internal uint x;
        internal uint y;
        /// <summary>
        /// Explicit parameterless constructor that zeroes both coordinates.
        /// </summary>
        public point()
        {
            x = 0;
            y = 0;
        }
        public point(uint x, uint y)
        {
            this.x = x;
            this.y = y;
        }
    }

    struct controller
    {
        /// <summary>
        /// 1 &lt;&lt; 18 is 262144 bytes.
        /// </summary>
        private const int CONTROL_MSG_MAX_SIZE = 1 << 18;

        public readonly Socket control_socket;
        public controller(Socket socket)
        {
            control_socket = socket;
        }

        /// <summary>
        /// Any exception from serializing or sending is logged and turned into a false result, so
        /// callers see only success or failure.
        /// </summary>
        internal bool controller_push_msg(controller controller, control_msg msg)
        {
            bool sucs = false;
            try
            {
                sucs = process_msg(controller, msg);
            }
            catch (Exception ex)
            {
                new LOGE(ex, "controller_push_msg");
            }
            return sucs;
        }
        internal static bool process_msg(controller controller, control_msg msg)
        {
            // The buffer is sized by GetSize before serialization, so GetSize must be at least as
            // large as whatever control_msg_serialize writes for that type.
            byte[] buf = new byte[GetSize(msg)];
            int serializedSize = msg.control_msg_serialize(msg, buf);

            // A zero size means control_msg_serialize has no layout for this type, so nothing is
            // sent.
            if (serializedSize == 0)
            {
                return false;
            }

            int w = net_send_all(controller.control_socket, buf, serializedSize);
            // Success requires the socket to have accepted every serialized byte.
            return w == serializedSize;
        }

        private static int GetSize(control_msg msg)
        {
            switch (msg.type)
            {
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_KEYCODE:
                    return 1 + 1 + 4 + 4 + 4;
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_TEXT:
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_TEXT_INTENT:
                case control_msg_type.CONTROL_MSG_TYPE_REMOVE_TASK:
                    // Allows four bytes per UTF-16 character, which is enough for the UTF-8 text
                    // plus the type byte and length prefix. For example, "hi" gets a 17-byte
                    // buffer, and 7 bytes are then written.
                    return 9 + (msg.inject_text.text.Length * 4);
                case control_msg_type.CONTROL_MSG_TYPE_SET_CLIPBOARD:
                    // Covers the type byte, 8-byte sequence, paste flag and 4-byte length prefix,
                    // plus room for the text.
                    return 18 + (msg.set_clipboard.text.Length * 4);
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_SWIPE_EVENT:
                    return 1 + 2 * 8 + sizeof(UInt32);
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_LONG_SWIPE_EVENT:
                    return 1 + 2 * 8 + sizeof(UInt32) + sizeof(UInt32);
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_SWIPE_CURVED_EVENT:
                    return 1 + 3 * 8 + sizeof(UInt32);
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_LONG_SWIPE_CURVED_EVENT:
                    return 1 + 3 * 8 + sizeof(UInt32) + sizeof(UInt32);
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_TWO_FINGER_EVENT:
                    return 1 + 4 * 8 + sizeof(UInt32);
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_TOUCH_EVENT:
                    // Type, action, pointer id, 12-byte position, pressure, action button and
                    // buttons: 32 bytes in total.
                    return 1 + 1 + 8 + 12 + 2 + 4 + 4;
                case control_msg_type.CONTROL_MSG_TYPE_BACK_OR_SCREEN_ON:
                case control_msg_type.CONTROL_MSG_TYPE_EXPAND_NOTIFICATION_PANEL:
                case control_msg_type.CONTROL_MSG_TYPE_COLLAPSE_PANELS:
                case control_msg_type.CONTROL_MSG_TYPE_ROTATE_DEVICE:
                case control_msg_type.CONTROL_MSG_TYPE_GET_NOTIFICATION:
                case control_msg_type.CONTROL_MSG_TYPE_GET_APPLICATION_INFO:
                case control_msg_type.CONTROL_MSG_TYPE_QUIT:
                    return 1;
                case control_msg_type.CONTROL_MSG_TYPE_GET_CLIPBOARD:
                    return 2;
                default:
                    // Unknown types get the touch-event size, but control_msg_serialize returns 0
                    // for them and nothing is sent.
                    return 1 + 1 + 8 + 12 + 2 + 4 + 4;
            }
        }
    }

    /// <summary>
    /// Only the payload field that matches type is read during serialization; the others are
    /// ignored.
    /// </summary>
    struct control_msg
    {
        internal control_msg_type type;

        internal inject_keycode inject_keycode;
        internal inject_text inject_text;
        internal inject_touch_event inject_touch_event;
        internal set_clipboard set_clipboard;
        internal inject_swipe_event inject_swipe_event;
        internal inject_swipe_curved_event inject_swipe_curved_event;
        internal inject_swipe_two_finger_event  inject_swipe_two_finger_event;

        /// <summary>
        /// Returns the number of bytes written, or 0 for a type with no layout. buf must already be
        /// sized by GetSize.
        /// </summary>
        internal int control_msg_serialize(control_msg msg, byte[] buf)
        {
            var msg_type = (byte)msg.type;
            buf[0] = msg_type;
            switch (msg.type)
            {
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_SWIPE_EVENT:
                    // Point offsets step by eight, one 32-bit x and one 32-bit y each, so the
                    // duration lands at byte 17 and the message is 21 bytes long.
                    write_position(buf, 1, msg.inject_swipe_event.startPoint);
                    write_position(buf, 9, msg.inject_swipe_event.endPoint);
                    buffer_write32be(buf, 17, msg.inject_swipe_event.duration);
                    return 1 + 2 * 8 + 4;
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_LONG_SWIPE_EVENT:
                    // Same layout as a plain swipe, with the 32-bit tap duration appended at byte
                    // 21.
                    write_position(buf, 1, msg.inject_swipe_event.startPoint);
                    write_position(buf, 9, msg.inject_swipe_event.endPoint);
                    buffer_write32be(buf, 17, msg.inject_swipe_event.duration);
                    buffer_write32be(buf, 21, msg.inject_swipe_event.tapDuration);
                    return 1 + 2 * 8 + 4 + 4;
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_SWIPE_CURVED_EVENT:
                    // Start, pivot and end points occupy bytes 1 to 24, and the duration follows
                    // at byte 25.
                    write_position(buf, 1, msg.inject_swipe_curved_event.startPoint);
                    write_position(buf, 9, msg.inject_swipe_curved_event.pivotPoint);
                    write_position(buf, 17, msg.inject_swipe_curved_event.endPoint);
                    buffer_write32be(buf, 25, msg.inject_swipe_curved_event.duration);
                    return 1 + 3 * 8 + 4;
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_LONG_SWIPE_CURVED_EVENT:
                    write_position(buf, 1, msg.inject_swipe_curved_event.startPoint);
                    write_position(buf, 9, msg.inject_swipe_curved_event.pivotPoint);
                    write_position(buf, 17, msg.inject_swipe_curved_event.endPoint);
                    buffer_write32be(buf, 25, msg.inject_swipe_curved_event.duration);
                    buffer_write32be(buf, 29, msg.inject_swipe_curved_event.tapDuration);
                    return 1 + 3 * 8 + 4 + 4;
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_TWO_FINGER_EVENT:
                    // Both fingers' start and end points come first, in the order start1, end1,
                    // start2, end2, before the duration at byte 33.
                    write_position(buf, 1, msg.inject_swipe_two_finger_event.startPoint1);
                    write_position(buf, 9, msg.inject_swipe_two_finger_event.endPoint1);
                    write_position(buf, 17, msg.inject_swipe_two_finger_event.startPoint2);
                    write_position(buf, 25, msg.inject_swipe_two_finger_event.endPoint2);
                    buffer_write32be(buf, 33, msg.inject_swipe_two_finger_event.duration);
                    return 1 + 4 * 8 + 4;
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_KEYCODE:
                    buf[1] = (byte)msg.inject_keycode.action;
                    buffer_write32be(buf, 2, (uint)(msg.inject_keycode.keycode));
                    buffer_write32be(buf, 6, msg.inject_keycode.repeat);
                    buffer_write32be(buf, 10, (uint)(msg.inject_keycode.metastate));
                    return 1 + 1 + 4 + 4 + 4;
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_TEXT:
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_TEXT_INTENT:
                case control_msg_type.CONTROL_MSG_TYPE_REMOVE_TASK:
                    // Text longer than 2000 UTF-8 bytes is cut to 2000, and the length prefix
                    // records the cut length.
                    var len1 = write_string(msg.inject_text.text, 2000, buf, 1);
                    return 1 + len1;
                case control_msg_type.CONTROL_MSG_TYPE_SET_CLIPBOARD:
                    // Layout: sequence at bytes 1 to 8, paste flag at byte 9, then the
                    // length-prefixed text from byte 10.
                    buffer_write64be(buf, 1, msg.set_clipboard.sequence);
                    buf[9] = msg.set_clipboard.paste;
                    var len2 = write_string(msg.set_clipboard.text, 2000, buf, 10);
                    return 1 + 8 + 1 + len2;
                case control_msg_type.CONTROL_MSG_TYPE_INJECT_TOUCH_EVENT:
                    buf[1] = (byte)msg.inject_touch_event.action;
                    buffer_write64be(buf, 2, msg.inject_touch_event.pointer_id);
                    // Uses the 12-byte position overload: x and y at bytes 10 and 14, screen width
                    // and height at bytes 18 and 20.
                    write_position(buf, 10, msg.inject_touch_event.position);
                    // Pressure is sent as an unsigned 16-bit fraction, for example 0.5 becomes
                    // 32767.
                    UInt16 pressure = to_fixed_point_16(msg.inject_touch_event.pressure);
                    buffer_write16be(buf, 22, pressure);
                    buffer_write32be(buf, 24, (UInt32)(msg.inject_touch_event.action_button));
                    buffer_write32be(buf, 28, (UInt32)(msg.inject_touch_event.buttons));
                    return 1 + 1 + 8 + 12 + 2 + 4 + 4;
                case control_msg_type.CONTROL_MSG_TYPE_BACK_OR_SCREEN_ON:
                case control_msg_type.CONTROL_MSG_TYPE_EXPAND_NOTIFICATION_PANEL:
                case control_msg_type.CONTROL_MSG_TYPE_COLLAPSE_PANELS:
                case control_msg_type.CONTROL_MSG_TYPE_ROTATE_DEVICE:
                case control_msg_type.CONTROL_MSG_TYPE_GET_NOTIFICATION:
                case control_msg_type.CONTROL_MSG_TYPE_GET_APPLICATION_INFO:
                case control_msg_type.CONTROL_MSG_TYPE_QUIT:
                    return 1;
                case control_msg_type.CONTROL_MSG_TYPE_GET_CLIPBOARD:
                    // type: 1 byte; copy key: 1 byte
                    buf[1] = (byte)copy_key.COPY_KEY_NONE;
                    return 2;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The byte cap applies to the UTF-8 encoding, not to the character count. The return value
        /// includes the 4-byte length prefix.
        /// </summary>
        private unsafe int write_string(string utf8, int max_len, byte[] buf, int startIndex)
        {
            var text = System.Text.Encoding.UTF8.GetBytes(utf8);
            int len = text.Length;

            if (len > max_len)
            {
                len = max_len;
            }
            buffer_write32be(buf, startIndex, (UInt32)len);
            fixed (byte* dest = &buf[startIndex + 4], source = text)
            {
                WinAPi.memcpy(dest, source, len);
            }
            // return the number of bytes written
            return 4 + len;
        }

        /// <summary>
        /// Writes 12 bytes: two 32-bit coordinates, then 16-bit screen width and height.
        /// </summary>
        private static void write_position(byte[] buf, int startIndex, position position)
        {
            buffer_write32be(buf, startIndex, position.point.x);
            buffer_write32be(buf, startIndex + 4, position.point.y);
            buffer_write16be(buf, startIndex + 8, position.screen_size.width);
            buffer_write16be(buf, startIndex + 10, position.screen_size.height);
        }
        /// <summary>
        /// Writes only the two 32-bit coordinates, 8 bytes, for messages that carry no screen size.
        /// </summary>
        private static void write_position(byte[] buf, int startIndex, point point)
        {
            buffer_write32be(buf, startIndex, point.x);
            buffer_write32be(buf, startIndex + 4, point.y);
        }
        /// <summary>
        /// Scales to 0 to 65535 and clamps at the top, so 1.0 maps to 0xffff and 0.25 to 16383.
        /// </summary>
        private static UInt16 to_fixed_point_16(float f)
        {
            UInt32 u = (UInt32)(f * 65535f);
            if (u >= 0xffff)
            {
                u = 0xffff;
            }
            return (UInt16)u;
        }
    }

    struct event_converter
    {
        /// <summary>
        /// Only finger motion, down and up are mapped. Any other event returns false and leaves the
        /// target untouched.
        /// </summary>
        internal static bool convert_touch_action(SDL_EventType from, ref android_motionevent_action to)
        {
            switch (from)
            {
                case SDL_EventType.SDL_FINGERMOTION:
                    to = android_motionevent_action.AMOTION_EVENT_ACTION_MOVE;
                    break;
                case SDL_EventType.SDL_FINGERDOWN:
                    to = android_motionevent_action.AMOTION_EVENT_ACTION_DOWN;
                    break;
                case SDL_EventType.SDL_FINGERUP:
                    to = android_motionevent_action.AMOTION_EVENT_ACTION_UP;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Maps key down and key up. Other event kinds return false without changing the target.
        /// </summary>
        internal static bool convert_keycode_action(SDL_EventType from, ref android_keyevent_action to)
        {
            switch (from)
            {
                case SDL_EventType.SDL_KEYDOWN:
                    to = android_keyevent_action.AKEY_EVENT_ACTION_DOWN;
                    break;
                case SDL_EventType.SDL_KEYUP:
                    to = android_keyevent_action.AKEY_EVENT_ACTION_UP;
                    break;
                default:
                    return false;
            }
            return true;
        }
        /// <summary>
        /// The input is cast directly, so it must already use Android keycode numbers. The result
        /// depends only on from, and only a value equal to AKEYCODE_UNKNOWN is rejected.
        /// </summary>
        internal static bool convert_keycode(int from, ref android_keycode to, UInt16 mod, bool prefer_text)
        {
            to = (android_keycode)from;
            return to != android_keycode.AKEYCODE_UNKNOWN;
        }
        internal static bool convert_keycode(int from, out android_keycode to)
        {
            to = (android_keycode)from;
            return to != android_keycode.AKEYCODE_UNKNOWN;
        }
    }
}
