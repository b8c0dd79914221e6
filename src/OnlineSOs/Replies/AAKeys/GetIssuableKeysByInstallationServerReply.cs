/*
 * Server reply holding the keys that can be issued for an installation; the empty list set in the
 * constructor applies only to replies built in code, because deserialization skips constructors.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Replies.AAKeys
{
    [DataContract]
    public class GetIssuableKeysByInstallationServerReply
    {
        public GetIssuableKeysByInstallationServerReply() { Keys = new List<AAKeySO>(); }

        [DataMember]
        public List<AAKeySO> Keys { get; set; }
    }
}
