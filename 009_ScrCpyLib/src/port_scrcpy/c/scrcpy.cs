/*
 * Public entry point that sends input to the device over a connected socket. The constructor
 * builds one input_manager around a controller for that socket, with frame and real screen sizes
 * copied from the options. handle_event then dispatches each SDL_Event by its type to the matching
 * input_manager method. For each subtype it casts the event with as, so an event whose runtime
 * class does not fit arrives as null. Handlers that report success pass their result back.
 * Fire-and-forget requests and any unlisted event type return true.
 */
using System.Net.Sockets;

namespace ScrCpyLib.port_scrcpy.c
{
    #pragma warning disable CS8632
#pragma warning disable 8892

    public struct scrcpy
    {
        internal input_manager input_manager;
        
        public scrcpy(scrcpy_options options, Socket socket)
        {
            var input_manager1 = new input_manager();
            // s aliases this; the manager is built in a local variable and stored in the struct
            // only once it is complete.
            ref var s = ref this;
            input_manager1.controller = new controller(socket);
            input_manager1.video_buffer = new video_buffer();
            // convert_touch scales touch points from real_size to frame_size using these two
            // sizes.
            input_manager1.screen = new screen
            {
                frame_size = new size
                {
                    width = options.frame_size.width,
                    height = options.frame_size
                        .height
                },

                real_size = new size
                {
                    width = options.real_size.width,
                    height = options.real_size
                        .height
                }
            };

            input_manager1.repeat = 0;
            input_manager1.prefer_text = false;
            // One-slot data array with a count of 0, so no shortcut modifier is recorded.
            input_manager1.sdl_shortcut_mods = new sdl_shortcut_mods
            {
                data = new uint[1],
                count = 0
            };
            s.input_manager = input_manager1;
            
            // Runs after the assignment above and takes the stored field by ref, so its reset
            // reaches the struct's own copy.
            this.input_manager.input_manager_init(ref this.input_manager, options);
        }
        
        public bool handle_event(
            SDL_Event @event,
            scrcpy_options options)
        {
            switch (@event.type)
            {
      case SDL_EventType.SDL_QUIT:
        // Each call passes a copy of the manager; the handlers only read its fields, so the copy
        // holds the same controller and screen.
        this.input_manager.quit(this.input_manager);
        break;
      case SDL_EventType.TEST:
          // The TEST event type expands the notification panel.
          input_manager.expand_notification_panel(this.input_manager.controller);
          break;
      case SDL_EventType.TEST2:
          // TEST2 collapses the panels.
          input_manager.collapse_notification_panel(this.input_manager.controller);
          break;
      case SDL_EventType.SDL_TEXTINPUT:
              
          return this.input_manager.input_manager_process_text_input(this.input_manager, @event as SDL_TextInputEvent);
      case SDL_EventType.SDL_TEXTINPUT_INTENT:
          return this.input_manager.input_manager_process_text_input_intent(this.input_manager,
              @event as SDL_TextInputEvent);
      case SDL_EventType.SDL_SET_CLIPBOARD:
          // Clipboard text and the paste flag come from the event; sequence is fixed at 0 inside.
          return input_manager.set_device_clipboard(this.input_manager.controller,
              @event as SDL_ClipboardTextInputEvent);
      case SDL_EventType.SDL_GET_CLIPBOARD:
          
          // The request is sent, but this branch still returns true even if the push fails.
          this.input_manager.get_device_clipboard(this.input_manager);
          break;
      case SDL_EventType.SDL_KEYDOWN:
      case SDL_EventType.SDL_KEYUP:
          return this.input_manager.input_manager_process_key(this.input_manager, @event as SDL_KeyboardEvent);
      case SDL_EventType.SDL_KEYPRESS:
          {
              // ACTION_DOWN | ACTION_UP = 3, so one key-press event sends a press followed by a
              // release.
              return this.input_manager.input_manager_process_key_press(this.input_manager, @event as SDL_KeyboardEvent,
                  input_manager.ACTION_DOWN
                      | input_manager.ACTION_UP);
          }
      case SDL_EventType.SDL_FINGERMOTION:
      case SDL_EventType.SDL_FINGERDOWN:
      case SDL_EventType.SDL_FINGERUP:
          
          // Motion, down and up all take the same conversion; event_converter maps each type to
          // its touch action.
          return this.input_manager.input_manager_process_touch(this.input_manager, @event as SDL_TouchFingerEvent);
      case SDL_EventType.SDL_REMOVE_TASK:
              
          // Remove-task uses the text-input event class to carry its text.
          return this.input_manager.input_manager_process_remove_task(this.input_manager,
              @event as SDL_TextInputEvent);
      case SDL_EventType.SDL_GET_NOTIFICATION:
          
          // Like the other request-only types, this falls through to return true whatever the push
          // result.
          this.input_manager.get_notification(this.input_manager);
          break;
      case SDL_EventType.SDL_GET_APPLICATION_INFO:
          
          this.input_manager.get_application_info(this.input_manager);
          break;
      case SDL_EventType.SDL_SWIPE:
          // Each swipe variant needs its own event class; a mismatched class reaches the handler
          // as null.
          return this.input_manager.input_manager_process_swipe(this.input_manager, @event as SDL_SwipeFingerEvent);
      case SDL_EventType.SDL_LONG_SWIPE:
          return this.input_manager.input_manager_process_long_swipe(this.input_manager,
              @event as SDL_LongSwipeFingerEvent);
      case SDL_EventType.SDL_SWIPE_CURVED:
          return this.input_manager.input_manager_process_swipe_curved(this.input_manager,
              @event as SDL_SwipeCurvedFingerEvent);
      case SDL_EventType.SDL_LONG_SWIPE_CURVED:
          return this.input_manager.input_manager_process_long_swipe_curved(this.input_manager,
              @event as SDL_LongSwipeCurvedFingerEvent);
      case SDL_EventType.SDL_TWO_FINGER:
          return this.input_manager.input_manager_process_two_finger(this.input_manager,
              @event as SDL_SwipeTwoFingerEvent);
            }

            // Reached by the request-only cases and by any event type not listed, all of which
            // report true.
            return true;
        }
    }
}
