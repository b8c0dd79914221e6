/*
 * Serializable data contract that asks which elements in a system need programming.
 * OrderExternalId is an Option<string> from the Optional library, so the external order reference
 * can be present or absent.
 */
using System.Runtime.Serialization;
using Optional;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class GetElementsToProgramServerMessage
    {
        [DataMember] public string AccessToken { get; set; }

        [DataMember] public int IDInstallation { get; set; }

        [DataMember] public int IDSystem { get; set; }

        [DataMember] public Option<string> OrderExternalId { get; set; }
    }
}
