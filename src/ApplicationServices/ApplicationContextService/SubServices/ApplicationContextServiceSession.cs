using Interfaces.ClassFactory;
using Interfaces.SecurityToken;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using OnlineSOs.Misc;
using OnlineSOs.Misc.TokenKey;
using OnlineSOUtils.Conversions;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the session's tokens and token key.
    /// </summary>
    public class ApplicationContextServiceSession : IApplicationContextServiceSession
    {
        public ApplicationContextServiceSession(IClassFactory classFactory)
        {
        }

        public ProtectedString AccessToken { get; set; }

        public ProtectedString RefreshToken { get; set; }

        public ITokenKey TokenKey { get; set; }

        public TokenKeySO TokenKeyToTokenKeySo() => TokenKeySOConversions.TokenKeyToTokenKeySO(TokenKey);
    }
}
