/*
 * Request data made of an AccessToken, an OrderExternalId string and a TokenKeySO, all of them
 * null until set.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class OrderExternalIdServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string OrderExternalId { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
    }
}
