using System.ComponentModel;

namespace SupportLib
{
    /// <summary>
    /// Answers of the user area. Its own calls report Success; the UserOperations callbacks report
    /// None when all went well.
    /// </summary>
    public enum ErrCode
    {
        [Description("No error")]
        None,
        [Description("Done")]
        Success,
        [Description("Too many failed attempts: sign-in from this IP address is blocked for a while")]
        BlockedIp,
        [Description("No connection to the server")]
        NoServerConnection,
        [Description("A user with this e-mail already exists")]
        UserAlreadyExists,
        [Description("This computer can't be activated with your licences")]
        CannotActivateThisHardware
    }
}
