/*
 * Null-checked collection helpers: both throw ArgumentNullException on null input instead of
 * returning a value.
 */
using System;
using System.Collections.Generic;

static class CollectionHelpers
{
    internal static T FirstElement<T>(T[] arr)
    {
        if (arr == null)
            throw new ArgumentNullException();
        
        // An empty array yields default(T), for example 0 for int or null for a reference type.
        if (arr.Length == 0)
            return default(T);

        return arr[0];
    }

    internal static bool HasItems<T>(List<T> lst)
    {
        if (lst == null)
            throw new ArgumentNullException();
        return lst.Count != 0;
    }
    
}
