using System;

namespace Global.SpecialClass
{
    /// <summary>
    /// Потокобезопасная обёртка над Random.
    /// </summary>
    public class MyRandom
    {
        private readonly Random _random = new Random();

        public int GetNext()
        {
            lock (_random)
            {
                return _random.Next();
            }
        }
    }
}
