/*
 * Returns the user and the key taken back from them; both start as null until assigned.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities;

namespace OnlineSOs.Replies.Users
{
    [DataContract]
    public class RetrieveKeyFromUserServerReply
    {
        [DataMember]
        public UserSO User { get; set; }

        [DataMember]
        public AAKeySO Key { get; set; }
    }
}
