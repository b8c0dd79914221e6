/*
 * Serializable key group with the id and name from its base, plus a member count and a
 * KeyGroupType.
 */
using System.Runtime.Serialization;
using Types.Entities.Systems;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class KeyGroupInfoSo : NamedElementSoBase
    {
        [DataMember]
        public int Size { get; set; }
        
        [DataMember]
        public KeyGroupType Type { get; set; }
    }
}
