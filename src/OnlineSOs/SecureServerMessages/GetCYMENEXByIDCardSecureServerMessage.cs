/*
 * Data contract message carrying a token key and an ID card string, sent with the session info its
 * base class supplies.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class GetCYMENEXByIDCardSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Parameterless constructor leaves TokenKey and IDCard null until they are set.
        /// </summary>
        public GetCYMENEXByIDCardSecureServerMessage()
        { }

        public GetCYMENEXByIDCardSecureServerMessage(TokenKeySO tokenKey, string idCard)
        {
            TokenKey = tokenKey;
            IDCard = idCard;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public string IDCard { get; set; }
    }
}
