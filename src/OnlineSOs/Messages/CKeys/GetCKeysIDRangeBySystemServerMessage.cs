/*
 * Serializable request with an access token, installation and system IDs, and a RangeFrom/RangeTo
 * pair. Whether the bounds are inclusive is not fixed here.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.CKeys
{
    [DataContract]
    public class GetCKeysIDRangeBySystemServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
        [DataMember]
        public int RangeFrom { get; set; }
        [DataMember]
        public int RangeTo { get; set; }
    }
}
