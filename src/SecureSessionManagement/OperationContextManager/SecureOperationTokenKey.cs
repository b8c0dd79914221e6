/*
 * Converts a TokenKeySO into the token key form that secure operations carry.
 */
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;
using OnlineSOs.Misc.TokenKey;
using OnlineSOUtils.Conversions;

namespace SecureSessionManagement.OperationContextManager
{
    public class SecureOperationTokenKey
    {
        public static SecureOperationTokenKey ToTokenKey(TokenKeySO tokenKey)
        {
            // The AA company code and the F code each pass through a byte: the SO value is turned
            // into its byte value, and that byte into the CLIQ API type. CYMENEX, Group and UID
            // are copied unchanged.
            return new SecureOperationTokenKey
            {
                AACompany = CLIQAPIConversions.ByteToAACompanyCode(GeneralCLIQSOConversions.AACompanyCodeSOToByte(tokenKey.AACompanyCode)),
                FCode = CLIQAPIConversions.ByteToCLIQAPIFCode(GeneralCLIQSOConversions.CLIQFCodeSOToByteValue(tokenKey.FCode)),
                CYMENEX = tokenKey.CYMENEX,
                Group = tokenKey.Group,
                UID = tokenKey.UID,
            };
        }

        public CLIQAPIAACompany AACompany { get; set; }
        public CLIQAPIFCode FCode { get; set; }
        public string CYMENEX { get; set; }
        public int Group { get; set; }
        public int UID { get; set; }
    }
}
