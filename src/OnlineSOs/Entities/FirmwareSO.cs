/*
 * Serializable data contract for one firmware record. It holds an installation reference and ID,
 * ASIC and firmware type enums, name, file name, notes, status flags and binary size, plus nested
 * creation, version and feature objects. The creation-information type is shared with the
 * electronic product contract.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts.Firmwares;
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    [DataContract()]
    public class FirmwareSO
    {
        [DataMember()]
        public Int32 Ref_IDInstallation;
        [DataMember()]
        public Int32 ID;

        [DataMember()]
        public Enumerations.ASIC.ASICTypeSO ASICType;
        [DataMember()]
        public Enumerations.ElectronicProducts.Firmwares.FirmwareTypeSO FirmwareType;
        [DataMember()]
        public String Name;
        [DataMember()]
        public String Filename;
        [DataMember()]
        public String Notes;
        [DataMember()]
        public Boolean Deleted;
        [DataMember()]
        public Boolean Active;
        [DataMember()]
        public Boolean Assigned;

        [DataMember()]
        public Int32 BinarySize;

        [DataMember()]
        public ElectronicProductCreationInformationSO CreationInformation;
        [DataMember()]
        public ElectronicProductVersionSO Version;

        [DataMember()]
        public FirmwareFeaturesSO Features;

        [DataMember()]
        public AACompanyCodeSO AACompanyCode;

        [DataMember()]
        public Guid Guid;

        /// <summary>
        /// Only the three nested members are created here, so callers of new can set Version or
        /// Features fields directly. Deserialized instances bypass this constructor and take these
        /// members from the payload instead.
        /// </summary>
        public FirmwareSO()
        {
            CreationInformation = new ElectronicProductCreationInformationSO();
            Version = new ElectronicProductVersionSO();
            Features = new FirmwareFeaturesSO();
        }

        [DataMember()]
        public Int32 RecordVersion { get; set; }
    }
}
