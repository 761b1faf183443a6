using System;

namespace Global.Utilities
{
    /// <summary>
    /// Повтор действия при исключении.
    /// </summary>
    public static class AttemptMakerHelper
    {
        /// <summary>
        /// Выполняет action до attempts раз; между неудачными попытками вызывает onError.
        /// Исключение последней попытки пробрасывается.
        /// </summary>
        public static void AttemptAction(Action action, Action onError = null, int attempts = 3)
        {
            AttemptAction<object>(() =>
            {
                action();
                return null;
            }, onError, attempts);
        }

        public static T AttemptAction<T>(Func<T> func, Action onError = null, int attempts = 3)
        {
            for (int i = 1; ; i++)
            {
                try
                {
                    return func();
                }
                catch (Exception)
                {
                    if (i >= attempts)
                        throw;
                    onError?.Invoke();
                }
            }
        }
    }
}
