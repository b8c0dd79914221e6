/*
 * Server reply after an AAKey is programmed, holding the key record and its PIN and PUK, which
 * start as empty strings.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.AAKeys
{
    [DataContract]
    public class ProgramAAKeyServerReply
    {
        public ProgramAAKeyServerReply() { var aaKey = new AAKeySO(); PIN = ""; PUK = ""; }

        [DataMember]
        public AAKeySO AAKey { get; set; }
        [DataMember]
        public string PIN { get; set; }
        [DataMember]
        public string PUK { get; set; }
    }
}
