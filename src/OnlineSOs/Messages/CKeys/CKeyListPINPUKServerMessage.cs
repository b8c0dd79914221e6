/*
 * Serializable request with an access token, installation and system IDs, and a token key object.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.Messages.CKeys
{
    [DataContract]
    public class CKeyListPINPUKServerMessage
    {
        /// <summary>
        /// The token key is created up front, so it is non-null after construction. AccessToken is
        /// left null.
        /// </summary>
        public CKeyListPINPUKServerMessage()
        {
            TokenKey = new TokenKeySO();
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
    }
}
