/*
 * Carries a component version and an optional board date stamp.
 */
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities.SubEntities.CLIQ.Programming
{
    [DataContract]
    public class CLIQProgrammingHardwareInformationSO
    {
        public CLIQProgrammingHardwareInformationSO()
        {
        }

        [DataMember]
        public int CompVersion;

        /// <summary>
        /// Nullable, so it stays null when no stamp is known.
        /// </summary>
        [DataMember]
        public DateTime? BoardDateStamp;
    }
}
