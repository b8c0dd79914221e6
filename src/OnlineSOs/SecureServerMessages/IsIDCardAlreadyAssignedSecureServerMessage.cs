/*
 * Carries a token key and an ID card string for checking whether that card is already assigned. It
 * has the same two data members as the PIN batch request but does not derive from the session-info
 * base class.
 */
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class IsIDCardAlreadyAssignedSecureServerMessage
    {
        public IsIDCardAlreadyAssignedSecureServerMessage()
        {

        }

        public IsIDCardAlreadyAssignedSecureServerMessage(TokenKeySO tokenKey, string idCard)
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
