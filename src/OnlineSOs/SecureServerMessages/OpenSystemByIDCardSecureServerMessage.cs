/*
 * Carries a token key, an ID card string, the card version, a flag for using the ID card PIN codes
 * and a publishing status. All five are data-member auto-properties on a
 * SecureServerMessageWithSessionInfo subclass.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class OpenSystemByIDCardSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        public OpenSystemByIDCardSecureServerMessage()
        {

        }

        /// <summary>
        /// The status argument is stored in PublishingStatus. Nothing here limits it to any range,
        /// and cardVersion is likewise taken as given.
        /// </summary>
        public OpenSystemByIDCardSecureServerMessage(TokenKeySO tokenKey, string idCard, int cardVersion, bool useIDCardPINCodes, int status)
        {
            TokenKey = tokenKey;
            IDCard = idCard;
            CardVersion = cardVersion;
            UseIDCardPINCodes = useIDCardPINCodes;
            PublishingStatus = status;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string IDCard { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int CardVersion { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool UseIDCardPINCodes { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int PublishingStatus { get; set; }
    }
}
