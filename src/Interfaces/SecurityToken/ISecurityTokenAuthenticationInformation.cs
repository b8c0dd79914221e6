/*
 * Read-only view of an authentication outcome: access and refresh tokens held as ProtectedString,
 * the username, the result and the authenticated mode.
 */
using Optional;
using Optional.Collections;
using OnlineSOs.Misc;
using Types.UserAuthentication;

namespace Interfaces.SecurityToken
{
    public interface ISecurityTokenAuthenticationInformation
    {
        ProtectedString AccessToken { get; }

        ProtectedString RefreshToken { get; }

        string Username { get; }

        UserAuthenticationResult AuthenticationResult { get; }

        UserAuthenticatedMode UserAuthenticatedMode { get; }
    }
}
