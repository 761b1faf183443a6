/*
 * Provides one shared Random instance; Range.RandomCount draws its random counts from it.
 */
using System;

namespace ZenbeNor.Common
{
    public class Utils
    {
        public static readonly Random Rnd = new Random();
    }
}
