/*
 * Builds the starting counter record for a new system: the next value to assign for each kind of
 * primary key or hardware number. Both public factories call Common, which sets the installation
 * and system IDs plus the counters shared by both variants, then each sets its own NextIDCKey and
 * NextIDKeyGroup. Nothing here advances the counters; the object only carries their first values.
 */
namespace OnlineSOs.Entities
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Store system generated IDs (counters) used to create primary keys in the DB.
    /// </summary>
    [DataContract]
    public class SystemCountersSO : SystemEntityBase
    {
        /// <summary>
        /// Counters for a new Cwm system, with CKey IDs starting at 3 and key group IDs at 1.
        /// </summary>
        public static SystemCountersSO CreateForNewCwmSystem(int installationId, int systemId)
        {
            var soCounters = Common(installationId, systemId);

            // Note these 2 counters start from 3 and 1 for compatibility with some V2 databases
            soCounters.NextIDCKey = 3;
            soCounters.NextIDKeyGroup = 1;

            return soCounters;
        }

        /// <summary>
        /// Same as the Cwm factory but with the two starting values swapped: CKey IDs begin at 1
        /// and key group IDs at 2.
        /// </summary>
        public static SystemCountersSO CreateForNewCliqGoSystem(int installationId, int systemId)
        {
            var soCounters = Common(installationId, systemId);

            // Note that NextIDCKey and NextIDKeyGroup start differently for WA
            soCounters.NextIDCKey = 1;
            soCounters.NextIDKeyGroup = 2;

            return soCounters;
        }

        /// <summary>
        /// Shared defaults only; NextIDCKey and NextIDKeyGroup are left at 0 here and must be set
        /// by the caller.
        /// </summary>
        private static SystemCountersSO Common(int installationId, int systemId)
        {
            // The master and submaster security UIDs start one past their base values, so the
            // first values are 3 and 32769.
            return new SystemCountersSO
            {
                IDInstallation = installationId,
                IDSystem = systemId,

                NextIDMechanicalPosition = 2,

                NextIDMechanicalKey = 1,
                NextIDCylinder = 1,
                NextIDElectronicKey = 1,
                NextIDRemotePD = 1,
                NextIDLocalPD = 1,

                // Variables controlled by the HW, not by the applications
                NextKeyGroupHwGroup = 1,
                NextCylinderHwGroup = 1,
                NextCKeySecurityUID = 1,

                NextMasterCKeySecurityUID = 2 + 1,          // Ref. CKeyCounters.Create method
                NextSubMasterCKeySecurityUID = 32768 + 1,   // Ref. CKeyCounters.Create method

                NextIDCylinderGroup = 1
            };
        }

        /// <summary>
        /// Starts at 2 in Common, while most other ID counters start at 1.
        /// </summary>
        [DataMember]
        public int NextIDMechanicalPosition { get; set; }

        [DataMember]
        public int NextIDMechanicalKey { get; set; }

        [DataMember]
        public int NextIDCylinder { get; set; }

        [DataMember]
        public int NextIDKeyGroup { get; set; }

        [DataMember]
        public int NextIDElectronicKey { get; set; }

        [DataMember]
        public int NextIDRemotePD { get; set; }

        [DataMember]
        public int NextIDLocalPD { get; set; }

        [DataMember]
        public int NextIDCKey { get; set; }


        [DataMember]
        public int NextKeyGroupHwGroup { get; set; }

        [DataMember]
        public int NextCylinderHwGroup { get; set; }

        [DataMember]
        public int NextCKeySecurityUID { get; set; }


        /// <summary>
        /// These two security UID counters start at separate bases (3 and 32769) in Common, so
        /// their ranges do not overlap at the start.
        /// </summary>
        [DataMember]
        public int NextMasterCKeySecurityUID { get; set; }

        [DataMember]
        public int NextSubMasterCKeySecurityUID { get; set; }



        [DataMember]
        public int NextIDCylinderGroup { get; set; }

    }
}
