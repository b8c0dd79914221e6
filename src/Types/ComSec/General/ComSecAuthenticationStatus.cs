namespace Types.ComSec.General
{
    /// <summary>
    /// The default value, 0, is NotAuthenticated.
    /// </summary>
    public enum ComSecAuthenticationStatus
    {
        NotAuthenticated = 0,
        Authenticated = 1,
        // Other names the callers use.
        OK = 2,
        SystemNotRegistered = 3,
    }
}
