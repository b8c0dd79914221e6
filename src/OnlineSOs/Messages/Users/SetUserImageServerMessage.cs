/*
 * Request data that replaces a user's image, sending the OldImage and the NewImage as byte arrays
 * with a RecordVersion and the user IDs.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Users
{
    [DataContract]
    public class SetUserImageServerMessage
    {
        public SetUserImageServerMessage()
        {
            // Both image arrays start null, and RecordVersion keeps its default of zero since it
            // is not assigned here.
            this.AccessToken = "";
            this.IDInstallation = 0;
            this.IDUser = 0;
            this.OldImage = null;
            this.NewImage = null;
        }

        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDUser { get; set; }

        [DataMember] public int RecordVersion { get; set; }

        [DataMember] public byte[] OldImage { get; set; }

        [DataMember] public byte[] NewImage { get; set; }
    }
}
