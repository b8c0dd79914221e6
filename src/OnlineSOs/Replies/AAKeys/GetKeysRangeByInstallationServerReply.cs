/*
 * Server reply holding one slice of an installation's keys, with the company code, the
 * installation ID, the RangeFrom and RangeTo bounds and a total key count.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Replies.AAKeys
{
    [DataContract]
    public class GetKeysRangeByInstallationServerReply
    {
        public GetKeysRangeByInstallationServerReply() { Keys = new List<AAKeySO>(); }

        [DataMember]
        public AACompanyCodeSO AACompanyCode { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        /// <summary>
        /// TotalKeys is set on its own and can be larger than Keys.Count, since Keys holds only the
        /// requested slice.
        /// </summary>
        [DataMember]
        public int TotalKeys { get; set; }
        [DataMember]
        public int RangeFrom { get; set; }
        [DataMember]
        public int RangeTo { get; set; }
        [DataMember]
        public List<AAKeySO> Keys { get; set; }
    }
}
