namespace ScrCpyLib
{
    /// <summary>
    /// Событие
    /// </summary>
    public class SDL_Event
    {
        /// <summary>
        /// Тип события
        /// </summary>
        internal SDL_EventType type;
    }

    /// <summary>
    /// Событие свайп
    /// </summary>
    public class SDL_SwipeFingerEvent : SDL_Event
    {
        internal uint x1;
        internal uint y1;
        internal uint x2;
        internal uint y2;
        /// <summary>
        /// Продолжительность в миллисекундах
        /// </summary>
        internal uint duration;
    }
    /// <summary>
    /// Событие свайп
    /// </summary>
    public class SDL_LongSwipeFingerEvent : SDL_SwipeFingerEvent
    {
        /// <summary>
        /// Продолжительность в миллисекундах
        /// </summary>
        internal uint tapDuration;
    }

    /// <summary>
    /// Событие изогнутого свайпа
    /// </summary>
    public class SDL_SwipeCurvedFingerEvent : SDL_SwipeFingerEvent
    {
        internal uint xPivot;
        internal uint yPivot;
    }

    /// <summary>
    /// Событие изогнутого свайпа
    /// </summary>
    public class SDL_LongSwipeCurvedFingerEvent : SDL_SwipeCurvedFingerEvent
    {
        /// <summary>
        /// Продолжительность в миллисекундах
        /// </summary>
        internal uint tapDuration;
    }
}
