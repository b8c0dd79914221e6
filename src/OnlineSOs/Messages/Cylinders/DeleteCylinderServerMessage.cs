/*
 * Serializable data contract that deletes one cylinder, identified by IDCylinder, within an
 * installation and system. An access token is included.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public class DeleteCylinderServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int IDCylinder { get; set; }
    }
}
