/*
 * Gathers the details of one session for display: user name, session type, start time, token
 * expiry times and both tokens. Every property has a setter, so the receiver may overwrite any
 * value on the same object after construction.
 */
using System;

using ParametersManager.Parameters.Base;
using Types.Sessions;
using OnlineSOs.Misc;

namespace ParametersManager.Parameters.RevokeSession
{
    public class ShowSessionInfoParameter : BaseParameter
    {
        #region Fields
        string _UserName;
        SessionType _SessionType;
        DateTime _SessionStart;
        DateTime _AccessTokenExpiration;
        DateTime _RefreshTokenExpiration;
        /// <summary>
        /// Both tokens are held as ProtectedString, the same type this document uses for passwords.
        /// </summary>
        ProtectedString _AccessToken;
        ProtectedString _RefreshToken;
        #endregion

        #region Constructors

        /// <summary>
        /// Arguments are stored unchanged; nothing checks that the expiry times fall after
        /// sessionStart or that either token is non-null. The three DateTime values are structs and
        /// are copied, so later changes to the caller's variables do not reach this object.
        /// </summary>
        public ShowSessionInfoParameter
            (
            string userName,
            SessionType sessionType,
            DateTime sessionStart,
            DateTime accessTokenExpiration,
            DateTime refreshTokenExpiration,
            ProtectedString accessToken,
            ProtectedString refreshToken
            )
        {
            _UserName = userName;
            _SessionType = sessionType;
            _SessionStart = sessionStart;
            _AccessTokenExpiration = accessTokenExpiration;
            _RefreshTokenExpiration = refreshTokenExpiration;
            _AccessToken = accessToken;
            _RefreshToken = refreshToken;
        }

        #endregion

        #region Properties
        public string UserName { get { return _UserName; } set { _UserName = value; } }
        public SessionType SessionType { get { return _SessionType; } set { _SessionType = value; } }
        public DateTime SessionStart { get { return _SessionStart; } set { _SessionStart = value; } }
        public DateTime AccessTokenExpiration { get { return _AccessTokenExpiration; } set { _AccessTokenExpiration = value; } }
        public DateTime RefreshTokenExpiration { get { return _RefreshTokenExpiration; } set { _RefreshTokenExpiration = value; } }
        public ProtectedString AccessToken { get { return _AccessToken; } set { _AccessToken = value; } }
        public ProtectedString RefreshToken { get { return _RefreshToken; } set { _RefreshToken = value; } }
        #endregion
    }
}
