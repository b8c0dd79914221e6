/*
 * Returns a page of key groups, each with its key count, for one installation and system. Totals
 * and range bounds travel alongside the list. Only the list is initialized, so the identifiers,
 * totals and bounds stay zero until the sender sets them.
 */
using OnlineSOs.Entities;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Replies.KeyGroups
{
    [DataContract]
    public class GetKeyGroupsRangeBySystemServerReply
    {
        public GetKeyGroupsRangeBySystemServerReply()
        {
            this.KeyGroups = new List<KeyGroupWithKeyCountSo>();
        }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public int TotalKeyGroups { get; set; }

        /// <summary>
        /// The reply carries this key total apart from the key group total; nothing here derives
        /// one from the other or from the list.
        /// </summary>
        [DataMember]
        public int TotalElectronicKeys { get; set; }

        [DataMember]
        public int RangeFrom { get; set; }

        [DataMember]
        public int RangeTo { get; set; }

        [DataMember]
        public List<KeyGroupWithKeyCountSo> KeyGroups { get; set; }
    }
}
