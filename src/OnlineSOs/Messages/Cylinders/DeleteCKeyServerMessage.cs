/*
 * Serializable data contract that deletes the CKey with the given IDCKey. The key is scoped by
 * installation and system IDs, and an access token is included.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Cylinders
{
    [DataContract]
    public class DeleteCKeyServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public int IDCKey { get; set; }
    }
}
