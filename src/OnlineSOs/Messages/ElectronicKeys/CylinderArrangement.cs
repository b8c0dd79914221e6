/*
 * Adds two boolean selection flags to KeysArrangement, for electronic cylinders outside the group
 * and for mechanical ones. All of the base filter, group and sorting settings are inherited.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.ElectronicKeys
{
    [DataContract]
    public class CylinderArrangement : KeysArrangement
    {
        [DataMember] public bool SelectElectronicOutsideGroup { get; set; }

        [DataMember] public bool SelectMechanical { get; set; }
    }
}
