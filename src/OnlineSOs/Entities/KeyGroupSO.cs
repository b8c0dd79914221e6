using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.General;
using OnlineSOs.Enumerations.ElectronicKeys;
using OnlineSOs.Misc.Systems;
using Optional;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// Key group stored under one installation and one system.
    /// </summary>
    [DataContract]
    public class KeyGroupSO : SystemEntityBase
    {
        /// <summary>
        /// Nested objects are created so they are not null.
        /// </summary>
        public KeyGroupSO()
        {
            CLIQIdentity = new CLIQIdentitySO();
            Lockings = new EntityLockingsSO();
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int IDMechanicalPosition { get; set; }

        /// <summary>
        /// Option rather than null marks a missing name.
        /// </summary>
        [DataMember]
        public Option<string> Name { get; set; }

        [DataMember]
        public string Notes { get; set; }

        [DataMember]
        public KeyGroupSOType KeyGroupType { get; set; }

        [DataMember]
        public bool KeyGroupTypeApplied { get; set; }

        [DataMember]
        public bool Deleted { get; set; }

        [DataMember]
        public CLIQIdentitySO CLIQIdentity { get; set; }

        [DataMember]
        public int NextElectronicKeyCLIQIdentityID { get; set; }

        [DataMember]
        public int NextElectronicKeyHwUID { get; set; }

        [DataMember]
        public EntityLockingsSO Lockings { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }

    [DataContract]
    public class KeyGroupSOWithExternalKeyValueData
    {
        [DataMember]
        public KeyGroupSO Group { get; set; }
        [DataMember]
        public KeyValueSO[] AdditionalData { get; set; }
    }

    /// <summary>
    /// Adds the number of electronic keys in the group, for list results.
    /// </summary>
    [DataContract]
    public class KeyGroupWithKeyCountSo
    {
        [DataMember]
        public KeyGroupSOWithExternalKeyValueData KeyGroupSoWithExternalKeyValueData { get; set; }
        [DataMember]
        public int TotalOfElectronicKeys { get; set; }
    }
}
