/*
 * Starts an access-token request. It carries the token key, its PIN or PUK in one string, the
 * program type and a flag for master AA key replacement. It has only this four-argument
 * constructor and no session-info base class, and each value is a data-member auto-property.
 */
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class StartGetAccessTokenSecureServerMessage
    {
        public StartGetAccessTokenSecureServerMessage(TokenKeySO tokenKey, string tokenKeyPINorPUK, InstallationSOType programType, bool isMasterAAKeyReplacement)
        {
            TokenKey = tokenKey;
            TokenKeyPINorPUK = tokenKeyPINorPUK;
            ProgramType = programType;
            IsMasterAAKeyReplacement = isMasterAAKeyReplacement;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string TokenKeyPINorPUK { get; set; }

        [System.Runtime.Serialization.DataMember]
        public InstallationSOType ProgramType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool IsMasterAAKeyReplacement { get; set; }
    }
}
