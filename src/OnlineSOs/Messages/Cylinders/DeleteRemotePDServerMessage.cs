/*
 * Serializable request that names one remote PD by installation, system and remote PD ID, along
 * with the access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public class DeleteRemotePDServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
        [DataMember]
        public int IDRemotePD { get; set; }
    }
}
