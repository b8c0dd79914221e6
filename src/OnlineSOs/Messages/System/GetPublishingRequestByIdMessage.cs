/*
 * Request data holding a PublishingRequestId, a TokenKeySO and an AccessToken; there is no
 * constructor, so TokenKey starts null.
 */
using OnlineSOs.Misc.TokenKey;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.System
{
    [DataContract]
    public class GetPublishingRequestByIdMessage
    {
        [DataMember]
        public int PublishingRequestId { get; set; }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public string AccessToken { get; set; }
    }
}
