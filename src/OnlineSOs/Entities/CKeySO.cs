/*
 * Serializable C-key entity scoped by installation and system through SystemEntityBase. It carries
 * naming and marking text, a type, a CLIQ identity, programming details, lockings, the assigned
 * electronic product, flags and optional external data. The constructor fills the nested identity,
 * programming and lockings objects. CreateWithDefaultValues builds on that and swaps in default
 * programming values. An unserialized wrapper pairs a key with feature and additional-data
 * key/value arrays.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.CKeys;
using OnlineSOs.Misc.Systems;
using Optional;

namespace OnlineSOs.Entities
{
    [DataContract]
    public class CKeySO : SystemEntityBase
    {
        /// <summary>
        /// ExternalData is not set here, so it keeps the default value of the Option struct.
        /// </summary>
        public CKeySO()
        {
            CLIQIdentity = new CLIQIdentitySO();
            CLIQProgrammingInformation = new CLIQProgrammingInformationSO();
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
        public CKeySOType CKeyType { get; set; }

        [DataMember]
        public CLIQIdentitySO CLIQIdentity { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public CLIQProgrammingInformationSO CLIQProgrammingInformation { get; set; }

        /// <summary>
        /// Id of the electronic product assigned to this key; it stays 0 unless set.
        /// </summary>
        [DataMember]
        public int IDElectronicProductAssigned { get; set; }

        [DataMember]
        public bool Active { get; set; }

		[DataMember]
		public int RecordVersion { get; set; }

		[DataMember]
		public EntityLockingsSO Lockings { get; set; }

		[DataMember]
		public bool ForCLIQConnect { get; set; }

		[DataMember]
		public string CatalogNr { get; set; }

        [DataMember]
        public Option<ExternalDataSO> ExternalData { get; set; }

        /// <summary>
        /// The object initializer runs after the constructor, so it replaces the constructor's
        /// plain programming object with the defaults. Identity and Lockings stay as the
        /// constructor made them, and Active becomes true while Deleted stays false.
        /// </summary>
        public static CKeySO CreateWithDefaultValues()
        {
            return new CKeySO
            {
                CLIQProgrammingInformation = CLIQProgrammingInformationSO.CreateWithDefaultValues(),
                Active = true
            };
        }
    }

    /// <summary>
    /// Carries no DataContract attributes; it only groups a key with its Features and
    /// AdditionalData arrays for code that handles them together.
    /// </summary>
    public class CKeySOWithExternalKeyValueData
    {
        public CKeySO CKey { get; set; }
        public KeyValueSO[] Features { get; set; }
        public KeyValueSO[] AdditionalData { get; set; }
    }
}
