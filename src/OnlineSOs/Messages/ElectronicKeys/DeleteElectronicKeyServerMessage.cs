/*
 * Serializable data contract that deletes one electronic key, identified by IDElectronicKey,
 * within an installation and system. An access token is included.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class DeleteElectronicKeyServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int IDElectronicKey { get; set; }
    }
}
