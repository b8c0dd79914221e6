using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Entities.SubEntities.Keys;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// A mechanical position of a system, under which mechanical keys and key groups are placed.
    /// </summary>
    [DataContract]
    public class MechanicalPositionSO : SystemEntityBase
    {
        /// <summary>
        /// Lockings are created so they are not null.
        /// </summary>
        public MechanicalPositionSO()
        {
            Lockings = new EntityLockingsSO();
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Marking { get; set; }

        [DataMember]
        public string AlternativeMarking { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public bool HasMechanicalKeys { get; set; }

        [DataMember]
        public bool HasKeyGroups { get; set; }

        [DataMember]
        public KeyCreationPlaceSO CreationPlace { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public EntityLockingsSO Lockings { get; set; }

        [DataMember]
        public int IDAux { get; set; }

        [DataMember]
        public int NextMechanicalKeyMarking { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }
}
