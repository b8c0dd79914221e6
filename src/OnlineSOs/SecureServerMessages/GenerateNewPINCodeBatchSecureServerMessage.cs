/*
 * Asks for a new PIN code batch for the ID card given as a string, together with the token key. It
 * derives from SecureServerMessageWithSessionInfo. Both values are data-member auto-properties and
 * stay null until set when the parameterless constructor is used.
 */
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class GenerateNewPINCodeBatchSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        public GenerateNewPINCodeBatchSecureServerMessage()
        {

        }

        public GenerateNewPINCodeBatchSecureServerMessage(TokenKeySO tokenKey, string idCard)
        {
            TokenKey = tokenKey;
            IDCard = idCard;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string IDCard { get; set; }

    }
}
