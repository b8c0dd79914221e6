using Interfaces.SecurityToken;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOUtils.Conversions
{
    /// <summary>
    /// Encapsulate TokenKeySO conversions
    /// </summary>
    public static class TokenKeySOConversions
    {
        /// <summary>
        /// Builds the wire object field by field; the company code and FCode go through the general
        /// converters, while CYMENEX, Group and UID are copied as they are.
        /// </summary>
        public static TokenKeySO TokenKeyToTokenKeySO(ITokenKey tokenKey) =>
            new TokenKeySO
            {
                // Copy fields...
                AACompanyCode = GeneralCLIQSOConversions.AACompanyCodeToAACompanyCodeSO(tokenKey.AACompany),
                FCode = GeneralCLIQSOConversions.CLIQFCodeToCLIQFCodeSO(tokenKey.FCode),
                CYMENEX = tokenKey.CYMENEX,
                Group = tokenKey.Group,
                UID = tokenKey.UID
            };
    }
}
