/*
 * Serializable data contract for one electronic product record. It holds identifiers, type enums,
 * name, number, version, notes and status flags, plus nested objects for board info, list sizes
 * and several feature groups. Every field and the RecordVersion property carry DataMember, so all
 * of them are part of the serialized contract.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// DataContract switches the class to opt-in serialization, so only members marked DataMember
    /// below are written and read.
    /// </summary>
    [DataContract()]
    public class ElectronicProductSO
    {
        [DataMember()]
        public Int32 IDInstallation;
        [DataMember()]
        public Int32 IDDownloader;
        [DataMember()]
        public Int32 IDBootloader;
        [DataMember()]
        public Int32 IDFirmware;
        [DataMember()]
        public Int32 ID;
        [DataMember()]
        public ASICTypeSO ASICType;
        [DataMember()]
        public ElectronicProductTypeSO ElectronicProductType;
        [DataMember()]
        public String Name;
        [DataMember()]
        public Int32 Number;
        [DataMember()]
        public Int32 Version;
        [DataMember()]
        public ElectronicProductBoardInfoSO BoardInfo;
        [DataMember()]
        public CLIQListSizesSO CLIQListSizes;
        [DataMember()]
        public String Notes;
        [DataMember()]
        public Boolean Deleted;
        [DataMember()]
        public Boolean Active;
        [DataMember()]
        public Boolean Assigned;
        [DataMember()]
        public ElectronicProductCreationInformationSO CreationInformation;
        [DataMember()]
        public ElectronicProductRemotePDFeaturesSO ElectronicProductRemotePDFeatures;
        [DataMember()]
        public ElectronicProductGeneralFeaturesSO ElectronicProductGeneralFeatures;
        [DataMember()]
        public ElectronicProductKeyFeaturesSO ElectronicProductKeyFeatures;
        [DataMember()]
        public ElectronicProductCylFeaturesSO ElectronicProductCylFeatures;
        [DataMember()]
        public AACompanyCodeSO AACompanyCode;

        [DataMember()]
        public Guid Guid;

        /// <summary>
        /// Creating the seven nested objects here lets code that calls new write into them, such as
        /// BoardInfo, without a null check. DataContractSerializer does not run this constructor
        /// when it deserializes, so on received instances these members come only from the payload.
        /// </summary>
        public ElectronicProductSO()
        {
            CreationInformation = new ElectronicProductCreationInformationSO();
            BoardInfo = new ElectronicProductBoardInfoSO();
            CLIQListSizes = new CLIQListSizesSO();
            ElectronicProductRemotePDFeatures = new ElectronicProductRemotePDFeaturesSO();
            ElectronicProductGeneralFeatures = new ElectronicProductGeneralFeaturesSO();
            ElectronicProductKeyFeatures = new ElectronicProductKeyFeaturesSO();
            ElectronicProductCylFeatures = new ElectronicProductCylFeaturesSO();
        }

        /// <summary>
        /// RecordVersion is the one auto-property among plain fields; DataMember applies to both,
        /// so it serializes like the rest.
        /// </summary>
        [DataMember()]
        public Int32 RecordVersion { get; set; }
    }
}
