/*
 * Serializable per-system tally of hardware and key counts, tied to a system by the installation
 * and system IDs.
 */
namespace OnlineSOs.Entities
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SystemStatisticsSO
    {
        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        /// <summary>
        /// The total cylinder count is stored separately from the single and double counts, and
        /// nothing here computes it from them.
        /// </summary>
        [DataMember]
        public int QtyCylinders { get; set; }

        [DataMember]
        public int QtySingleCylinders { get; set; }

        [DataMember]
        public int QtyDoubleCylinders { get; set; }

        [DataMember]
        public int QtyKeyGroups { get; set; }

        [DataMember]
        public int QtyElectronicKeys { get; set; }

        [DataMember]
        public int QtyCKeys { get; set; }

        /// <summary>
        /// The remote, wall and mobile PD counts are separate fields, and no member here adds them
        /// together.
        /// </summary>
        [DataMember]
        public int QtyRemotePDs { get; set; }

        [DataMember]
        public int QtyWallPDs { get; set; }

        [DataMember]
        public int QtyMobilePDs { get; set; }
    }
}
