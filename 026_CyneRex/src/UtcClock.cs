/*
 * Time provider returning the current UTC time, offset zero, on each call.
 */
using System;

internal sealed class UtcClock : ITimeProvider
{
    public DateTimeOffset GetTimestamp()
    {
        return DateTimeOffset.UtcNow;
    }
}
