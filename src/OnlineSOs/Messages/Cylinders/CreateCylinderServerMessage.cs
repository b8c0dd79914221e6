/*
 * Serializable data contract that asks for one cylinder to be created in a system, identified by
 * installation and system IDs, with an access token.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public class CreateCylinderServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }
    }
}
