using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Replies.System.SubClasses;

namespace OnlineSOs.Replies.System
{
    /// <summary>
    /// The users that work with a system.
    /// </summary>
    [DataContract]
    public class GetUsersWorkingWithSystemInformationServerReply
    {
        public GetUsersWorkingWithSystemInformationServerReply() { Users = new List<UserWorkingWithSystemInformationSO>(); }

        [DataMember]
        public List<UserWorkingWithSystemInformationSO> Users { get; set; }
    }
}
