/*
 * Serializable request with exactly the members of the ID-range request: access token,
 * installation and system IDs, and a RangeFrom/RangeTo pair.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.CKeys
{
    [DataContract]
    public class GetCKeysRangeBySystemServerMessage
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
