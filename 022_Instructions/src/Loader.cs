/*
 * Exposes Loader's runtime Type through a static Init method.
 */
using System;
using InstInterface;


namespace Instructions
{
    public class Loader
    {
        public static Type Init()
        {
            // Builds a throwaway instance only to call GetType, yielding Loader.
            return new Loader().GetType();
        }
    }
}
