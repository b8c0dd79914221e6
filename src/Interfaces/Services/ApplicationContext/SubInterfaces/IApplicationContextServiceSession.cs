using OnlineSOs.Misc;
using OnlineSOs.Misc.TokenKey;
using Interfaces.SecurityToken;

namespace Interfaces.Services.ApplicationContext.SubInterfaces
{
    public interface IApplicationContextServiceSession
    {
        /// <summary>
        /// The actual access token.
        /// The access token must be included in all secured HTTPS requests to DCS,
        /// as a value of the HTTPS header field "Authorization".
        /// </summary>
        ProtectedString AccessToken { get; set; }

        /// <summary>
        /// The actual refresh token.
        /// May be null, which indicates that the current server does not support refresh tokens.
        /// </summary>
        ProtectedString RefreshToken { get; set; }

        /// <summary>
        /// Token key of the session; TokenKeyToTokenKeySo converts it to its service-object form.
        /// </summary>
        ITokenKey TokenKey { get; set; }

        TokenKeySO TokenKeyToTokenKeySo();
    }
}
