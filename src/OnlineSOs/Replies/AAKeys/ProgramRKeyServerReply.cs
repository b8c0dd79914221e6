/*
 * Server reply after an RKey is programmed, holding the RKey record, which has the AAKeySO type,
 * and its PIN and PUK, which start empty.
 */
using OnlineSOs.Entities;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.AAKeys
{
    [DataContract]
    public class ProgramRKeyServerReply
    {
        public ProgramRKeyServerReply() { var aaKey = new AAKeySO(); PIN = ""; PUK = ""; }

        [DataMember]
        public AAKeySO RKey { get; set; }
        [DataMember]
        public string PIN { get; set; }
        [DataMember]
        public string PUK { get; set; }
    }
}
