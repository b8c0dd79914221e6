/*
 * Records one system update: the program type, an optional time, a version number and a user name.
 */
using System;
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Entities.SubEntities.System
{
    [DataContract]
    public class SystemUpdatingInformationSO
    {
        public SystemUpdatingInformationSO()
        {
        }

        [DataMember]
        public HistoricalProgramSOType ProgramType { get; set; }

        [DataMember]
        public DateTime? DateTime { get; set; }

        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// The initializer makes Username an empty string when nothing is assigned, while DateTime
        /// stays null.
        /// </summary>
        [DataMember]
        public string Username { get; set; } = string.Empty;
    }
}
