/*
 * Describes one imported cylinder side: its length as text and two sequences of
 * ImportedElementAuthorizationSO, one for authorized electronic keys and one for authorized key
 * groups.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Misc.Systems
{
    [Serializable]
    [DataContract]
    public class ImportedCylinderSideSO
    {
        [DataMember]
        public string Length { get; set; }
        [DataMember]
        public System.Collections.Generic.IEnumerable<ImportedElementAuthorizationSO> AuthorizedElectronicKeys { get; set; }
        [DataMember]
        public System.Collections.Generic.IEnumerable<ImportedElementAuthorizationSO> AuthorizedKeyGroups { get; set; }
    }
}
