using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.System
{
    /// <summary>
    /// Independent flags for calculated, programmed and exported. Nothing here links one flag to
    /// another.
    /// </summary>
    [DataContract]
    public class SystemLockingsSO
    {
        [DataMember]
        public bool Calculated { get; set; }

        [DataMember]
        public bool Programmed { get; set; }

        [DataMember]
        public bool Exported { get; set; }

        /// <summary>
        /// When it has no CLIQGo mode (All cylinders identified by CLIQ are programmed).
        /// </summary>
        [DataMember]
        public bool Manually { get; set; }
        
    }
}
