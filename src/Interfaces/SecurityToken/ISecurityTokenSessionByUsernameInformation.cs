/*
 * Settable record pairing a username with a session count and the first session's
 * ISecurityTokenSessionInformation.
 */
namespace Interfaces.SecurityToken
{

    public interface ISecurityTokenSessionByUsernameInformation
    {
        string Username { get; set; }

        int NumberOfActiveSessions { get; set; }

        ISecurityTokenSessionInformation FirstSessionInformation { get; set; }
    }
}
