/*
 * Serializable cylinder record that adds to the id, name and marking of its bases whether each
 * side is programmed, each side's type and an export flag.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Cylinders;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class CylinderProgrammingInfoSo : ElementWithMarkingSoBase
    {
        [DataMember]
        public bool SideAProgrammed { get; set; }

        /// <summary>
        /// Nullable, unlike the side A flag.
        /// </summary>
        [DataMember]
        public bool? SideBProgrammed { get; set; }

        [DataMember]
        public bool IsExported { get; set; }

        [DataMember] 
        public CylinderSideTypeSO SideA { get; set; }
        
        [DataMember] 
        public CylinderSideTypeSO SideB { get; set; }
    }
}
