/*
 * Server reply after a replacement key is programmed, holding the key record and its PIN and PUK,
 * which start as empty strings.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.AAKeys
{
    [DataContract]
    public class ProgramReplacementKeyServerReply
    {
        public ProgramReplacementKeyServerReply() { var aaKey = new AAKeySO(); PIN = ""; PUK = ""; }

        [DataMember]
        public AAKeySO ReplacementKey { get; set; }
        [DataMember]
        public string PIN { get; set; }
        [DataMember]
        public string PUK { get; set; }
    }
}
