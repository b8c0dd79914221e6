/*
 * Carries a token key, a publish request ID and a CYMENEX string as one serializable data
 * contract, and only the three [DataMember] properties are written to the wire.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class CreatePublishRequestSecureServerMessage
    {
        public CreatePublishRequestSecureServerMessage()
        {
        }

        /// <summary>
        /// Stores each argument as given without checks, so a null token key or CYMENEX string
        /// travels as a null member.
        /// </summary>
        public CreatePublishRequestSecureServerMessage(TokenKeySO tokenKey, int idPublishRequest,string cymenex)
        {
            this.TokenKey = tokenKey;
            this.IDPublishRequest = idPublishRequest;
            this.CYMENEX = cymenex;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int IDPublishRequest { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }
    }
}
