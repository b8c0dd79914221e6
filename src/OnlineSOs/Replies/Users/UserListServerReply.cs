/*
 * Returns users as one list. The constructor starts it empty, so no users means an empty list
 * rather than null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Users
{
    [DataContract]
    public class UserListServerReply
    {
        [DataMember]
        public List<UserSO> Users;

        public UserListServerReply()
        {
            this.Users = new List<UserSO>();
        }
    }
}
