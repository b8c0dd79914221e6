/*
 * Serializable key record that adds a programming mode, a CLIQ Connect flag and the key group type
 * to the id, name and marking of its bases.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.CLIQ.Programming;
using Types.Entities.Systems;

namespace OnlineSOs.Entities.Lockchart
{
    [DataContract]
    public class KeyProgrammingInfoSo : ElementWithMarkingSoBase
    {
        [DataMember]
        public CLIQProgrammingModeSO ProgrammingMode { get; set; }
        
        [DataMember]
        public bool ForCliqConnect { get; set; }

        [DataMember] 
        public KeyGroupType KeyGroupType { get; set; }

        /// <summary>
        /// Only the Functional mode counts as programmed; this property is not serialized.
        /// </summary>
        public bool IsProgrammed => ProgrammingMode == CLIQProgrammingModeSO.Functional;
    }
}
