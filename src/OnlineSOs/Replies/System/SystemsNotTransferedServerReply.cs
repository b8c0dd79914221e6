/*
 * Returns the systems that were not transferred as one list. There is no constructor, so the list
 * is null until the sender assigns it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.System
{
    [DataContract]
    public class SystemsNotTransferedServerReply
    {
        [DataMember]
        public List<SystemNotTranferedSO> SystemsNotTransfered { get; set; }
    }
}
