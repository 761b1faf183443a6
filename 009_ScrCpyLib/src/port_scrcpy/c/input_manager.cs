/*
 * Turns high-level input requests into control_msg values and hands each one to
 * controller.controller_push_msg. Every handler fills in a message type and its payload, pushes
 * it, logs a warning if the push fails, and returns false in that case where it returns a result.
 * The struct holds the controller, the screen sizes used to scale touch points, and key settings
 * such as repeat and prefer_text. The scrcpy caller passes this same struct as the im argument, so
 * im's fields and this's fields hold the same values.
 */
using Point = ScrCpyLib.port_scrcpy.c.point;

namespace ScrCpyLib.port_scrcpy.c; 
 internal struct input_manager
 {
    /// <summary>
    /// Bit flags combined in the actions argument: 1 sends a press, 2 sends a release, and 3 sends
    /// both.
    /// </summary>
    public const int ACTION_DOWN = 1 << 0;
  public const int ACTION_UP = 1 << 1;
  internal controller controller;
  internal video_buffer video_buffer;
  internal screen screen;
  internal uint repeat;
  internal bool control;
  internal bool forward_key_repeat;
  internal bool prefer_text;
  internal sdl_shortcut_mods sdl_shortcut_mods;
  internal bool vfinger_down;

    /// <summary>
    /// Only vfinger_down is reset here, and options is not read; the caller assigns the other
    /// fields before calling this.
    /// </summary>
    internal void input_manager_init(
        ref input_manager im, scrcpy_options options)
    {
        im.vfinger_down = false;
    }

    internal bool input_manager_process_text_input(input_manager im,
        SDL_TextInputEvent @event)
    {
        control_msg c = new control_msg { type = control_msg_type.CONTROL_MSG_TYPE_INJECT_TEXT };
        // The event text is passed through as is, with no truncation or conversion here.
        c.inject_text.text = @event.text;
        if (!controller
                .controller_push_msg(im.controller, c))
        {
            new LOGW("Could not request 'inject text'");
            return false;
        }

        return true;
    }

    internal bool input_manager_process_text_input_intent(input_manager im,
        SDL_TextInputEvent @event)
    {
        // Same payload as plain text injection; only the message type differs.
        control_msg c = new control_msg { type = control_msg_type.CONTROL_MSG_TYPE_INJECT_TEXT_INTENT };
        c.inject_text.text = @event.text;
        if (!controller
                .controller_push_msg(im.controller, c))
        {
            new LOGW("Could not request 'inject text'");
            return false;
        }

        return true;
    }

    internal bool input_manager_process_remove_task(input_manager im,
        SDL_TextInputEvent @event)
    {
        control_msg c = new control_msg { type = control_msg_type.CONTROL_MSG_TYPE_REMOVE_TASK };
        // The remove-task request carries its text in the inject_text payload field.
        c.inject_text.text = @event.text;
        if (!controller
                .controller_push_msg(im.controller, c))
        {
            new LOGW("Could not request 'remove task'");
            return false;
        }

        return true;
    }

 // ---reg func --- start

 static bool send_keycode(controller controller, android_keycode keycode, int actions,
    string name) {
    // One message is reused for both phases: no meta state and repeat 0, with only the action
    // changed between the pushes.
    control_msg c = default;
    c.type = control_msg_type.CONTROL_MSG_TYPE_INJECT_KEYCODE;
    c.inject_keycode.keycode = keycode;
    c.inject_keycode.metastate = android_metastate.AMETA_NONE;
    c.inject_keycode.repeat = (uint)0;
    // With actions = 3, DOWN is pushed first and then UP. If the DOWN push fails, the method
    // returns before UP is sent.
    if ((actions & ACTION_DOWN) != 0)
    {
      c.inject_keycode.action = android_keyevent_action.AKEY_EVENT_ACTION_DOWN;
      if (!controller.controller_push_msg(controller, c))
      {
          // name is used only in this warning text.
          new LOGW("Could not request 'inject %s (DOWN)'",
              name);
          return false;
      }
    }
    if ((actions & ACTION_UP) != 0)
    {
      c.inject_keycode.action = android_keyevent_action.AKEY_EVENT_ACTION_UP;
      if (!controller.controller_push_msg(controller, c))
      {
          new LOGW("Could not request 'inject %s (UP)'",
              name);
          return false;
      }
    }
    return true;
  }

 static void action_app_switch(controller controller, int actions) {
    // These action wrappers ignore send_keycode's result; a failure is visible only in the log.
    send_keycode(controller, android_keycode.AKEYCODE_APP_SWITCH, actions, "APP SWITCH");
  }

 static void action_home(controller controller, int actions) {
    send_keycode(controller, android_keycode.AKEYCODE_HOME, actions, "HOME");
  }

 static void action_back(controller controller, int actions) {
    send_keycode(controller, android_keycode.AKEYCODE_BACK, actions, "BACK");
  }

 static void action_power(controller controller, int actions) {
    send_keycode(controller, android_keycode.AKEYCODE_POWER, actions, "POWER");
  }

 static void action_volume_up(controller controller, int actions) {
    send_keycode(controller, android_keycode.AKEYCODE_VOLUME_UP, actions, "VOLUME_UP");
  }

 static void action_volume_down(controller controller, int actions) {
    send_keycode(controller, android_keycode.AKEYCODE_VOLUME_DOWN, actions, "VOLUME_DOWN");
  }

 static void action_menu(controller controller, int actions) {
    send_keycode(controller, android_keycode.AKEYCODE_MENU, actions, "MENU");
  }

 static void action_copy(controller controller, int actions) {
    send_keycode(controller, android_keycode.AKEYCODE_COPY, actions, "COPY");
  }

 static void action_cut(controller controller, int actions) {
    send_keycode(controller, android_keycode.AKEYCODE_CUT, actions, "CUT");
  }

	// input_manager_press_back_or_turn_screen_on
internal static void press_back_or_turn_screen_on(controller controller) {
	// The message has a type and no payload; a failed push is only logged.
	control_msg c = default;
	c.type = control_msg_type.CONTROL_MSG_TYPE_BACK_OR_SCREEN_ON;
	if (!controller.controller_push_msg(controller, c)) {
    new LOGW("Could not request 'press back or turn screen on'");
	}
  }
 // ---reg func --- end

    internal static void expand_notification_panel(controller controller) {
  // Type-only message; this method returns nothing and only logs on failure.
  control_msg c = default;
  c.type = control_msg_type.CONTROL_MSG_TYPE_EXPAND_NOTIFICATION_PANEL;
  if (!controller.controller_push_msg(controller, c)) {
      new LOGW("Could not request 'expand notification panel'");
  }
    }
    
    internal static void collapse_notification_panel(controller controller) {
  // Type-only message; a failed push is only logged.
  control_msg c = default;
  c.type = control_msg_type.CONTROL_MSG_TYPE_COLLAPSE_PANELS;
  if (!controller.controller_push_msg(controller, c)) {
      new LOGW("Could not request 'collapse panels'");
  }
    }
    
    static bool convert_touch(
        SDL_TouchFingerEvent from,
        screen screen,
        ref control_msg to)
    {
        to.type = control_msg_type.CONTROL_MSG_TYPE_INJECT_TOUCH_EVENT;
        // An SDL finger type that event_converter cannot map returns false, so the caller sends
        // nothing.
        var ok = event_converter.convert_touch_action(from.type, ref to.inject_touch_event.action);

        if (!ok)
        {
            return false;
        }

        to.inject_touch_event.pointer_id = from.fingerId;
        // The point is stated in frame coordinates, so frame_size travels with it as the reference
        // size.
        to.inject_touch_event.position.screen_size = screen.frame_size;
        Point point;
        // Scales from the real screen to the frame: with x = 540, frame width 720 and real width
        // 1080, 540 * 720 / 1080 = 360.
        point.x = from.x * screen.frame_size.width / screen.real_size.width;
        point.y = from.y * screen.frame_size.height / screen.real_size.height;
        to.inject_touch_event.position.point = point;
        to.inject_touch_event.pressure = from.pressure;
        // Every touch is sent as the primary button, whatever the source finger.
        to.inject_touch_event.action_button =
            android_motionevent_buttons.AMOTION_EVENT_BUTTON_PRIMARY;
        to.inject_touch_event.buttons =
            android_motionevent_buttons.AMOTION_EVENT_BUTTON_PRIMARY;
        return true;
    }

    internal bool
    input_manager_process_touch(input_manager im,
        SDL_TouchFingerEvent @event)
    {
        control_msg control_msg = default;
        // Returns false both when the conversion fails and when the push fails, so a false result
        // does not say which one happened.
        if (convert_touch(@event, im.screen, ref control_msg))
        {
            if (!this.controller.controller_push_msg(im.controller,
                    control_msg))
            {
                new LOGW("Could not request 'inject touch event'");
                return false;
            }

            return true;
        }

        return false;
    }

    // input_manager_process_swipe
    internal bool
        input_manager_process_swipe(input_manager im,
            SDL_SwipeFingerEvent @event)
        {
          control_msg control_msg = default;
    
          control_msg.type = control_msg_type.CONTROL_MSG_TYPE_INJECT_SWIPE_EVENT;
          // Swipe coordinates are copied without the real-to-frame scaling that touch events get.
          control_msg.inject_swipe_event.startPoint = new point(@event.x1, @event.y1);
          control_msg.inject_swipe_event.endPoint = new point(@event.x2, @event.y2);
          control_msg.inject_swipe_event.duration = @event.duration;
    
          if (!this.controller.controller_push_msg(im.controller,
                  control_msg))
          {
              new LOGW("Could not request 'inject swipe event'");
              return false;
          }
    
          return true;
        }
    
    internal bool
        input_manager_process_long_swipe(input_manager im,
            SDL_LongSwipeFingerEvent @event)
        {
          control_msg control_msg = default;
    
          control_msg.type = control_msg_type.CONTROL_MSG_TYPE_INJECT_LONG_SWIPE_EVENT;
          // Shares the inject_swipe_event payload with the plain swipe; the message type tells
          // them apart, and only this variant sets tapDuration.
          control_msg.inject_swipe_event.startPoint = new point(@event.x1, @event.y1);
          control_msg.inject_swipe_event.endPoint = new point(@event.x2, @event.y2);
          control_msg.inject_swipe_event.duration = @event.duration;
          control_msg.inject_swipe_event.tapDuration = @event.tapDuration;
    
          if (!this.controller.controller_push_msg(im.controller,
                  control_msg))
          {
              new LOGW("Could not request 'inject long swipe event'");
              return false;
          }
    
          return true;
        }
    
    internal bool
        input_manager_process_swipe_curved(input_manager im,
            SDL_SwipeCurvedFingerEvent @event)
        {
          control_msg control_msg = default;
    
          control_msg.type = control_msg_type.CONTROL_MSG_TYPE_INJECT_SWIPE_CURVED_EVENT;
          control_msg.inject_swipe_curved_event.startPoint = new point(@event.x1, @event.y1);
          // The curved path passes through the pivot point between the start and the end.
          control_msg.inject_swipe_curved_event.pivotPoint = new point(@event.xPivot, @event.yPivot);
          control_msg.inject_swipe_curved_event.endPoint = new point(@event.x2, @event.y2);
          control_msg.inject_swipe_curved_event.duration = @event.duration;
    
          if (!this.controller.controller_push_msg(im.controller,
                  control_msg))
          {
              new LOGW("Could not request 'inject swipe curved event'");
              return false;
          }
    
          return true;
        }
    
    internal bool
        input_manager_process_long_swipe_curved(input_manager im,
            SDL_LongSwipeCurvedFingerEvent @event)
        {
          control_msg control_msg = default;
    
          control_msg.type = control_msg_type.CONTROL_MSG_TYPE_INJECT_LONG_SWIPE_CURVED_EVENT;
          // Same curved payload as the plain curved swipe, plus tapDuration.
          control_msg.inject_swipe_curved_event.startPoint = new point(@event.x1, @event.y1);
          control_msg.inject_swipe_curved_event.pivotPoint = new point(@event.xPivot, @event.yPivot);
          control_msg.inject_swipe_curved_event.endPoint = new point(@event.x2, @event.y2);
          control_msg.inject_swipe_curved_event.duration = @event.duration;
          control_msg.inject_swipe_curved_event.tapDuration = @event.tapDuration;
    
          if (!this.controller.controller_push_msg(im.controller,
                  control_msg))
          {
              new LOGW("Could not request 'inject long swipe curved event'");
              return false;
          }
    
          return true;
        }
    
    internal bool
        input_manager_process_two_finger(input_manager im,
            SDL_SwipeTwoFingerEvent @event)
        {
          control_msg control_msg = default;
    
          control_msg.type = control_msg_type.CONTROL_MSG_TYPE_INJECT_TWO_FINGER_EVENT;
          // Two independent start/end pairs, one per finger, with one shared duration.
          control_msg.inject_swipe_two_finger_event.startPoint1 = new point(@event.x1, @event.y1);
          control_msg.inject_swipe_two_finger_event.endPoint1 = new point(@event.x2, @event.y2);
          control_msg.inject_swipe_two_finger_event.startPoint2 = new point(@event.x3, @event.y3);
          control_msg.inject_swipe_two_finger_event.endPoint2 = new point(@event.x4, @event.y4);
          control_msg.inject_swipe_two_finger_event.duration = @event.duration;
    
          if (!this.controller.controller_push_msg(im.controller,
                  control_msg))
          {
              new LOGW("Could not request 'inject two finger event'");
              return false;
          }

          return true;
        }
    
    static bool convert_input_key(
        SDL_KeyboardEvent from,
        ref control_msg to,
        bool prefer_text, uint repeat)
    {
        to.type = control_msg_type.CONTROL_MSG_TYPE_INJECT_KEYCODE;
        // The SDL key event type is mapped to a key action first; an unmapped type stops the
        // conversion before the keycode is read.
        var ok = event_converter.convert_keycode_action(from.type, ref to.inject_keycode.action);

        if (!ok)
        {
            return false;
        }

        var sdl_mod = from.keysym.mod;
        // The modifiers and prefer_text are passed to the converter, which decides whether the key
        // maps to a keycode at all.
        ok = event_converter.convert_keycode(from.keysym.keyCode, ref to.inject_keycode.keycode, sdl_mod,
            prefer_text);

        if (!ok)
        {
            return false;
        }

        // repeat comes from the manager, which the scrcpy constructor sets to 0; meta state is
        // always none.
        to.inject_keycode.repeat = repeat;
        to.inject_keycode.metastate = android_metastate.AMETA_NONE;
        return true;
    }

    internal bool
        input_manager_process_key(input_manager im,
            SDL_KeyboardEvent @event)
        {
          control_msg _msg = default;
    
          if (convert_input_key(@event, ref _msg, im.prefer_text, im.repeat))
          {
              // Pushes through this.controller; scrcpy calls this on the same struct it passes as
              // im, so this is the same controller.
              if (!this.controller.controller_push_msg(this.controller,
                      _msg))
              {
                  new LOGW("Could not request 'inject keycode'");
                  return false;
              }
    
              return true;
          }
    
          return false;
        }
    
        internal bool
        input_manager_process_key_press(input_manager im,
            SDL_KeyboardEvent @event, int actions)
        {
            android_keycode keycode;
            // Uses the out-parameter overload of convert_keycode without modifiers; because of &&,
            // nothing is sent when the conversion fails. The keycode's enum name labels any
            // warning.
            return event_converter.convert_keycode(@event.keysym.keyCode, out keycode) &&
                input_manager.send_keycode(controller, keycode, actions, keycode.ToString());
        }
        
        // input_manager_quit
        internal void
        quit(input_manager im)
        {
          // Type-only message; a failed push is only logged and not reported to the caller.
          control_msg control_msg = default;
          control_msg.type = control_msg_type.CONTROL_MSG_TYPE_QUIT;
          
          if (!this.controller.controller_push_msg(im.controller,
                  control_msg))
          {
              new LOGW("Could not request 'quit'");
          }
        }
        
        //  input_manager_get_notification
        internal void
        get_notification(input_manager im)
        {
          control_msg control_msg = default;
          // Only requests the notification; this method neither waits for nor reads a reply.
          control_msg.type = control_msg_type.CONTROL_MSG_TYPE_GET_NOTIFICATION;
          
          if (!this.controller.controller_push_msg(im.controller,
                  control_msg))
          {
              new LOGW("Could not request 'get notification'");
          }
        }
    
        //  input_manager_get_device_clipboard
        internal void
        get_device_clipboard(input_manager im)
        {
            control_msg clipping = default;
          // Only sends the request; this method does not read the clipboard contents.
          clipping.type = control_msg_type.CONTROL_MSG_TYPE_GET_CLIPBOARD;
          
          if (!this.controller.controller_push_msg(im.controller,
                  clipping))
          {
              new LOGW("Could not request 'get clipboard'");
          }
        }
        
        // input_manager_get_application_info
         internal void
        get_application_info(input_manager im)
        {
          control_msg clipping = default;
          // Type-only request; a failed push is only logged.
          clipping.type = control_msg_type.CONTROL_MSG_TYPE_GET_APPLICATION_INFO;
          
          if (!this.controller.controller_push_msg(im.controller,
                  clipping))
          {
              new LOGW("Could not request 'get application info'");
          }
        }

    internal static bool set_device_clipboard(controller controller,
        SDL_ClipboardTextInputEvent @event)
    {
        control_msg clipping = default;
        clipping.type = control_msg_type.CONTROL_MSG_TYPE_SET_CLIPBOARD;
        // sequence is always 0 here; paste is copied from the event along with the text.
        clipping.set_clipboard.sequence = 0;
        clipping.set_clipboard.text = @event.text;
        clipping.set_clipboard.paste = @event.paste;
        
        if (!controller.controller_push_msg(controller, clipping))
        {
            new LOGW("Could not request 'set device clipboard'");
            return false;
        }

        return true;
    }
 };
