/*
 * Serializable data contract that fetches one electronic key by IDElectronicKey, scoped by
 * installation and system IDs. An access token is included.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class GetElectronicKeyByIDServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int IDElectronicKey { get; set; }
    }
}
