using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Users
{
    /// <summary>
    /// One page of an installation's users. TotalUsers counts every user, and Users holds only the
    /// rows from RangeFrom to RangeTo.
    /// </summary>
    [DataContract]
    public class GetUsersRangeByInstallationServerReply
    {
        public GetUsersRangeByInstallationServerReply() { Users = new List<UserSO>(); }

        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int TotalUsers { get; set; }
        [DataMember]
        public int RangeFrom { get; set; }
        [DataMember]
        public int RangeTo { get; set; }
        [DataMember]
        public List<UserSO> Users { get; set; }
    }
}
