/*
 * Settable record of one session: its username, session type and start time, plus access and
 * refresh tokens, each held as ProtectedString beside its own expiration DateTime.
 */
using System;
using OnlineSOs.Misc;
using Types.Sessions;

namespace Interfaces.SecurityToken
{
    public interface ISecurityTokenSessionInformation
    {
        string Username { get; set; }

        SessionType SessionType { get; set; }

        DateTime SessionStart { get; set; }

        ProtectedString AccessToken { get; set; }

        DateTime AccessTokenExpiration { get; set; }

        ProtectedString RefreshToken { get; set; }

        DateTime RefreshTokenExpiration { get; set; }
    }
}
