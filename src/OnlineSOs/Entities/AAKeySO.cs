using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations.AAKeys;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// Describes an AA key (or R key) of an installation, with its identity, programming
    /// information and lockings.
    /// </summary>
    [DataContract]
    public class AAKeySO
    {
        /// <summary>
        /// Nested objects are created so they are not null.
        /// </summary>
        public AAKeySO()
        {
            CLIQIdentity = new CLIQIdentitySO();
            CLIQProgrammingInformation = new CLIQProgrammingInformationSO();
            Lockings = new EntityLockingsSO();
        }

        [DataMember]
        public int IDInstallation { get; set; }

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
        public AACompanyCodeSO AACompanyCode { get; set; }

        [DataMember]
        public KeySOType KeyType { get; set; }

        [DataMember]
        public KeySOMode KeyMode { get; set; }

        [DataMember]
        public CLIQIdentitySO CLIQIdentity { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public CLIQProgrammingInformationSO CLIQProgrammingInformation { get; set; }

        /// <summary>
        /// Null when no electronic product is assigned to the key.
        /// </summary>
        [DataMember]
        public int? IDElectronicProductAssigned { get; set; }

        [DataMember]
        public EntityLockingsSO Lockings { get; set; }

        [DataMember]
        public bool Active { get; set; }

        [DataMember]
        public int IDUser { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }
}
