namespace ScrCpyLib
{
    /// <summary>
    /// Values are library-specific codes, not SDL's own event numbers. Negative values are control
    /// or test events.
    /// </summary>
    public enum SDL_EventType
    {
        SDL_QUIT = -1,

        SDL_FINGERMOTION = 0,
        
        SDL_FINGERDOWN = 1,
        
        SDL_FINGERUP = 2,
        
        /**
         * @sa SDL_KeyboardEvent
         */
        SDL_KEYDOWN = 3,
        
        /**
         * @sa SDL_KeyboardEvent
         */
        SDL_KEYUP = 4,
        
        /**
         * @sa SDL_KeyboardEvent
         */
        SDL_KEYPRESS = 5,

        /**
         * @sa SDL_TextInputEvent
         */
        SDL_TEXTINPUT = 6,
        
        /**
         * @sa SDL_TextInputEvent
         */
        SDL_TEXTINPUT_INTENT = 7,
        
        SDL_GET_NOTIFICATION = 8,
        SDL_REMOVE_TASK = 9,
        SDL_GET_APPLICATION_INFO = 10,
        SDL_SET_CLIPBOARD = 11,
        SDL_GET_CLIPBOARD = 12,

        SDL_SWIPE = 13, // скроллинг
        SDL_LONG_SWIPE = 14, // скроллинг с кликом и удержанием в конце
        SDL_SWIPE_CURVED = 15, // скроллинг по кривой
        SDL_LONG_SWIPE_CURVED = 16, // скроллинг по кривой с кликом и удержанием в конце
        SDL_TWO_FINGER = 17, // два скроллинга по отдельности

        /// <summary>
        /// Handled as expand and collapse of the notification panel.
        /// </summary>
        TEST = -10,
        TEST2 = -11,
    }
}
