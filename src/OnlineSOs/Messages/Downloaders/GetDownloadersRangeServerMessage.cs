/*
 * Serializable request for downloaders between RangeFrom and RangeTo, along with the access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Downloaders
{
    [DataContract]
    public class GetDownloadersRangeServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int RangeFrom { get; set; }
        [DataMember]
        public int RangeTo { get; set; }
    }
}
