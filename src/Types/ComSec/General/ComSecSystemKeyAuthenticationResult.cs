/*
 * Outcome of authenticating a system key, including a disabled PIN or PUK.
 */
namespace Types.ComSec.General
{
    public enum ComSecSystemKeyAuthenticationResult
    {
        NotAuthenticated = 0,
        Authenticated = 1,
        PINDisabled = 2,
        PUKDisabled = 3
    }
}
