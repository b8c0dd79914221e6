/*
 * Returns a page of installations with a total count and the RangeFrom and RangeTo bounds of that
 * page. Only the list is initialized here, so the numbers default to zero until set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Installations
{
    [DataContract]
    public class GetInstallationsRangeServerReply
    {
        public GetInstallationsRangeServerReply()
        {
            // The list starts empty; a data contract serializer does not run this constructor, so
            // a deserialized reply lacking the member can hold null.
            this.Installations = new List<InstallationSO>();
        }

        [DataMember]
        public int TotalInstallations { get; set; }

        [DataMember]
        public int RangeFrom { get; set; }

        [DataMember]
        public int RangeTo { get; set; }

        [DataMember]
        public List<InstallationSO> Installations { get; set; }
    }
}
