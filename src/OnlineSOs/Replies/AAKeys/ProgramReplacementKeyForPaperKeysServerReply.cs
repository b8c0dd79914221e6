/*
 * Server reply after a replacement key for paper keys is programmed, holding the key record and
 * its PIN and PUK; only members marked DataMember are serialized.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.AAKeys
{
    [DataContract]
    public class ProgramReplacementKeyForPaperKeysServerReply
    {
        public ProgramReplacementKeyForPaperKeysServerReply() { var aaKey = new AAKeySO(); PIN = ""; PUK = ""; }

        [DataMember]
        public AAKeySO ReplacementKey { get; set; }
        [DataMember]
        public string PIN { get; set; }
        [DataMember]
        public string PUK { get; set; }
    }
}
