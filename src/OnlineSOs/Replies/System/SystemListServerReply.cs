/*
 * Returns systems as one list. The constructor starts it empty, so an empty result holds an empty
 * list instead of null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.System
{
    [DataContract]
    public class SystemListServerReply
    {
        [DataMember]
        public List<SystemSO> Systems;

        public SystemListServerReply()
        {
            this.Systems = new List<SystemSO>();
        }
    }
}
