/*
 * Request data naming a system by IDInstallation and IDSystem, plus the AccessToken.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Systems
{
    [DataContract]
    public class GetSystemByIDServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }
    }
}
