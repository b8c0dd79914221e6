/*
 * Request to create one electronic key in a group, addressed by installation, system and group
 * IDs; AccessToken starts as an empty string, not null.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
    [DataContract]
    public class CreateElectronicKeyServerMessage
    {
        public CreateElectronicKeyServerMessage()
        {
            AccessToken = "";
        }

        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public int IDGroup { get; set; }
    }
}
