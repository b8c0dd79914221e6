using System.Collections.Generic;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.Users;

namespace OnlineSOs.Replies.Users
{
    [DataContract]
    public class GetUsernamesByInstallationServerReply
    {
        [DataMember]
        public List<UsernameInformationSO> Usernames { get; set; }

        /// <summary>
        /// The list starts empty, so a reply built locally never sends null. Constructors are not
        /// run when deserializing, so a received reply holds whatever was sent.
        /// </summary>
        public GetUsernamesByInstallationServerReply()
        {
            Usernames = new List<UsernameInformationSO>();
        }

    }
}
