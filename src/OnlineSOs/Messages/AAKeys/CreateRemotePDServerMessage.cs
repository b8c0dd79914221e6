/*
 * Request to create a remote PD of a given type in a system, addressed by installation and system
 * IDs. It carries an access token that starts as an empty string.
 */
using OnlineSOs.Enumerations.RemotePDs;
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.AAKeys
{
    [DataContract]
    public class CreateRemotePDServerMessage
    {
        public CreateRemotePDServerMessage()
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
        public RemotePDSOType RemotePDType { get; set; }
    }
}
