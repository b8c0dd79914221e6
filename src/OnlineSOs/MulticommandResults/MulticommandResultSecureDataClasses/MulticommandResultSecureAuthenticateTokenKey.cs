/*
 * Holds the outcome of a token key authentication step: the sub operation that ran and the raw
 * bytes that went with it.
 */
using OnlineSOs.Enumerations.UserAuthentication;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureAuthenticateTokenKey
    {
        public MulticommandResultSecureAuthenticateTokenKey()
        {
            // SubData starts as an empty array rather than null, so its Length can be read at
            // once.
            SubData = new byte[] { };
        }

        public AuthenticateTokenKeySubOperation SubOperation { get; set; }
        public byte[] SubData { get; set; }
    }
}
