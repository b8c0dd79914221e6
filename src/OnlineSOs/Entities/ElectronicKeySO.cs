/*
 * Serializable electronic key scoped by installation and system. It carries mechanical position
 * and key group ids, naming, a key-group type, CLIQ identity, programming and daylight-saving
 * data, lockings, the assigned product and optional external data. The constructor makes every
 * nested object. CreateWithDefaultValues then fills ids, names and default programming for a new
 * temporary key. KeyId turns the three ids into a value type.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations.ElectronicKeys;
using OnlineSOs.Misc.Systems;
using Optional;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class ElectronicKeySO : SystemEntityBase
    {
        /// <summary>
        /// All four nested objects are made here, so none are null on a new instance; ExternalData
        /// is left at the Option default.
        /// </summary>
        public ElectronicKeySO()
        {
            CLIQIdentity = new CLIQIdentitySO();
            CLIQProgrammingInformation = new CLIQProgrammingInformationSO();
            DaylightSavingTimeInformation = new DaylightSavingTimeInformationSO();
            Lockings = new EntityLockingsSO();
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int IDMechanicalPosition { get; set; }

        [DataMember]
        public int IDKeyGroup { get; set; }
        
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Marking { get; set; }

        [DataMember]
        public string AlternativeMarking { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public KeyGroupSOType ElectronicKeyType { get; set; }

        [DataMember]
        public CLIQIdentitySO CLIQIdentity { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public CLIQProgrammingInformationSO CLIQProgrammingInformation { get; set; }

        [DataMember]
        public DaylightSavingTimeInformationSO DaylightSavingTimeInformation { get; set; }

        /// <summary>
        /// Id of the electronic product assigned to this key; 0 is the value the default factory
        /// gives it.
        /// </summary>
        [DataMember]
        public int IDElectronicProductAssigned { get; set; }

        [DataMember]
        public bool Replaced { get; set; }

        [DataMember]
        public EntityLockingsSO Lockings { get; set; }
        
        [DataMember]
        public int RecordVersion { get; set; }

		[DataMember]
		public bool ForCLIQConnect { get; set; }

		[DataMember]
		public string CatalogNr { get; set; }

        [DataMember]
        public Option<ExternalDataSO> ExternalData { get; set; }

        /// <summary>
        /// Passes ID, IDSystem, IDInstallation, which matches KeyId's constructor order (id,
        /// systemId, installationId), not the order CylinderId uses.
        /// </summary>
        public KeyId KeyId => new KeyId(ID, IDSystem, IDInstallation);

        /// <summary>
        /// Parameters come in the order installationId, systemId, id. The initializer replaces only
        /// the constructor's programming object, and CLIQIdentity, DaylightSavingTimeInformation
        /// and Lockings stay as made. IDMechanicalPosition is fixed at 1, the type is Temporary and
        /// the text members are empty. Deleted, Replaced, ForCLIQConnect and RecordVersion keep
        /// their type defaults of false and 0.
        /// </summary>
        public static ElectronicKeySO CreateWithDefaultValues(int installationId, int systemId, int id, int keyGroupId, string name, string marking)
        {
            return new ElectronicKeySO
            {
                IDInstallation = installationId,
                IDSystem = systemId,
                IDMechanicalPosition = 1,
                IDKeyGroup = keyGroupId,
                ID = id,
                Name = name,
                Marking = marking,
                AlternativeMarking = string.Empty,
                Notes = string.Empty,
                ElectronicKeyType = KeyGroupSOType.Temporary,
                CLIQProgrammingInformation = CLIQProgrammingInformationSO.CreateWithDefaultValues(),
                CatalogNr = string.Empty,
                ExternalData = Option.None<ExternalDataSO>(),
                IDElectronicProductAssigned = 0
            };
        }
    }

    /// <summary>
    /// Not a data contract; it groups a key with its Features and AdditionalData key/value arrays.
    /// </summary>
    public class ElectronicKeySOWithExternalKeyValueData
    {
        public ElectronicKeySO ElectronicKey { get; set; }
        public KeyValueSO[] Features { get; set; }
        public KeyValueSO[] AdditionalData { get; set; }
    }

    /// <summary>
    /// The constructor takes systemId before installationId, so passing them in CylinderId's order
    /// would swap the two ids without a compile error.
    /// </summary>
    public struct KeyId : IElementId
    {
        public int Id { get; }
        public int InstallationId { get; }
        public int SystemId { get; }

        public KeyId(int id, int systemId, int installationId)
        {
            Id = id;
            InstallationId = installationId;
            SystemId = systemId;
        }
    }
}
