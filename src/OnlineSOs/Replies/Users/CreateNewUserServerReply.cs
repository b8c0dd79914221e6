/*
 * Returns a created user and its rights as bytes; both are null until assigned, as no constructor
 * exists.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Users
{
    [DataContract]
    public class CreateNewUserServerReply
    {
        [DataMember]
        public UserSO User { get; set; }

        [DataMember]
        public byte[] UserRights;
    }
}
