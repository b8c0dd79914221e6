/*
 * Request data carrying a list of UserRightSOToUpdate entries for one user, named by
 * IDInstallation and IDUser, together with a RecordVersion.
 */
using OnlineSOs.Entities.SubEntities.Users;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
    [DataContract]
    public class SetUserRightsServerMessage
    {
        private List<UserRightSOToUpdate> _UserRightsToUpdate;

        public SetUserRightsServerMessage()
        {
            this.AccessToken = "";
            this.IDInstallation = 0;
            this.IDUser = 0;
            // The list is created here so that a new message starts with an empty, non-null list
            // that callers can add to.
            this._UserRightsToUpdate = new List<UserRightSOToUpdate>();
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDUser { get; set; }

        [DataMember] public int RecordVersion { get; set; }

        /// <summary>
        /// Only the property carries [DataMember], so the list is serialized under the name
        /// UserRightsToUpdate and not under the private field's name.
        /// </summary>
        [DataMember] public List<UserRightSOToUpdate> UserRightsToUpdate { get => _UserRightsToUpdate; set => _UserRightsToUpdate = value; }
    }
}
