/*
 * Mutable settings bag with two optional unsigned limits, both unset by default, and a RetryMode
 * that starts as Exponential.
 */
using System;

internal class ThrottleSettings
{
    /// <summary>
    /// Null means the limit is unset; the getters return it unchanged, so callers must supply their
    /// own fallback.
    /// </summary>
    private Nullable<uint> Initial;
    private Nullable<uint> Max;
    private RetryMode Multiplier = RetryMode.Exponential;

    public ThrottleSettings()
    {
    }

    public Nullable<uint> GetFirstLimit()
    {
        return Initial;
    }

    public void SetFirstLimit(Nullable<uint> opt)
    {
        Initial = opt;
    }

    public Nullable<uint> GetSecondLimit()
    {
        return Max;
    }

    public void SetSecondLimit(Nullable<uint> opt)
    {
        Max = opt;
    }

    public RetryMode GetMode()
    {
        return Multiplier;
    }

    public void SetMode(RetryMode value)
    {
        Multiplier = value;
    }
}
