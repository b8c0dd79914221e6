/*
 * Request data asking for systems within one IDInstallation, bounded by RangeFrom and RangeTo,
 * which are sent as given.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Systems
{
    [DataContract]
    public class GetSystemsRangeByInstallationServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int RangeFrom { get; set; }

        [DataMember] public int RangeTo { get; set; }
    }
}
