/*
 * Server reply holding an AAKey with its PIN and PUK; with DataContract, only the members marked
 * DataMember are serialized.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.AAKeys
{
    [DataContract]
    public class GetPINPUKServerReply
    {
        /// <summary>
        /// PIN and PUK start as empty strings for replies built in code; a deserialized reply skips
        /// this constructor.
        /// </summary>
        public GetPINPUKServerReply() { var aaKey = new AAKeySO(); PIN = ""; PUK = ""; }

        [DataMember]
        public AAKeySO AAKey { get; set; }
        [DataMember]
        public string PIN { get; set; }
        [DataMember]
        public string PUK { get; set; }
    }
}
