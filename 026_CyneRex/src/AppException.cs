/*
 * Exception that carries an ErrorCode next to the usual message and inner exception; GetCode reads
 * the code back.
 */
using System;

internal sealed class AppException : Exception
{
    private readonly ErrorCode code;

    /// <summary>
    /// Passes no message to the base, so Message falls back to the runtime's default text.
    /// </summary>
    public AppException(ErrorCode code)
    {
        this.code = code;
    }

    public AppException(ErrorCode code, string message)
        : base(message)
    {
        this.code = code;
    }

    public AppException(ErrorCode code, string message, Exception innerException)
        : base(message, innerException)
    {
        this.code = code;
    }

    public ErrorCode GetCode()
    {
        return code;
    }

    /// <summary>
    /// The code is default(ErrorCode), so such an exception cannot be told apart from one built
    /// with that code explicitly.
    /// </summary>
    public static AppException FromMessage(string message)
    {
        return new AppException(default(ErrorCode), message);
    }
}
