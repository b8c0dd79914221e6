/*
 * Serializable remote PD entity scoped by installation and system. It carries naming, marking and
 * label text, a type, a CLIQ identity, programming details, lockings, the assigned product, a
 * record version and optional external data. An unserialized wrapper pairs a PD with feature and
 * additional-data arrays.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations.RemotePDs;
using OnlineSOs.Misc.Systems;
using Optional;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class RemotePDSO : SystemEntityBase
    {
        /// <summary>
        /// Its programming object is a CLIQRemotePDProgrammingInformationSO, not the
        /// CLIQProgrammingInformationSO used by keys and cylinders. All three nested objects are
        /// made here, and ExternalData keeps the Option default.
        /// </summary>
        public RemotePDSO()
        {
            CLIQIdentity = new CLIQIdentitySO();
            CLIQProgrammingInformation = new CLIQRemotePDProgrammingInformationSO();
            Lockings = new EntityLockingsSO();
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Marking { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public RemotePDSOType RemotePDType { get; set; }

        [DataMember]
        public CLIQIdentitySO CLIQIdentity { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        /// <summary>
        /// Typed to the remote PD programming class, so code written for key or cylinder
        /// programming objects cannot take it directly.
        /// </summary>
        [DataMember]
        public CLIQRemotePDProgrammingInformationSO CLIQProgrammingInformation { get; set; }

        /// <summary>
        /// Id of the electronic product assigned to this PD; it stays 0 unless set.
        /// </summary>
        [DataMember]
        public int IDElectronicProductAssigned { get; set; }

        [DataMember]
        public EntityLockingsSO Lockings { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }

        [DataMember]
        public string CatalogNr { get; set; }

        [DataMember]
        public Option<ExternalDataSO> ExternalData { get; set; }
    }

    /// <summary>
    /// Not a data contract; it groups a remote PD with its Features and AdditionalData key/value
    /// arrays.
    /// </summary>
    public class RemotePdSOWithExternalKeyValueData
    {
        public RemotePDSO Pd { get; set; }
        public KeyValueSO[] Features { get; set; }
        public KeyValueSO[] AdditionalData { get; set; }
    }
}
