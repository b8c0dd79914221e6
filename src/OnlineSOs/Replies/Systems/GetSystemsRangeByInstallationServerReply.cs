/*
 * Returns a page of systems for one installation, with the total count and the RangeFrom and
 * RangeTo bounds. Only the list is initialized, so the id, total and bounds stay zero until set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Systems
{
    [DataContract]
    public class GetSystemsRangeByInstallationServerReply
    {
        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int TotalSystems { get; set; }

        [DataMember]
        public int RangeFrom { get; set; }

        [DataMember]
        public int RangeTo { get; set; }

        [DataMember]
        public List<SystemSO> Systems { get; set; }

        public GetSystemsRangeByInstallationServerReply()
        {
            this.Systems = new List<SystemSO>();
        }
    }
}
