/*
 * Describes a preparation of one CLIQ element: its company, element type and marking, the
 * bootloader and firmware IDs, filenames and versions, and a flag to force a firmware download. It
 * neither derives from SecureServerMessageWithSessionInfo nor holds a token key.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;
using OnlineSOs.CLIQPreparationTypes;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class StartPreparationCLIQElementRemotePDSecureServerMessage
    {
        /// <summary>
        /// The only constructor requires all ten values, and elementMarking is the third argument
        /// but is assigned last, which does not change the result since each assignment is
        /// independent.
        /// </summary>
        public StartPreparationCLIQElementRemotePDSecureServerMessage(AACompanyCodeSO aaCompany, CLIQPreparationElementTypeSO elementType, string elementMarking, int bootloaderID, string bootloaderFilename, ElectronicProductVersionSO bootloaderVersion, int firmwareID, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, bool forceDownloadFirmware) 
        {
            this.AACompany = aaCompany;
            this.ElementType = elementType;
            this.BootloaderID = bootloaderID;
            this.BootloaderFilename = bootloaderFilename;
            this.BootloaderVersion = bootloaderVersion;
            this.FirmwareID = firmwareID;
            this.FirmwareFilename = firmwareFilename;
            this.FirmwareVersion = firmwareVersion;
            this.ForceDownloadFirmware = forceDownloadFirmware;
            this.ElementMarking = elementMarking;
        }

        [DataMember]
        public AACompanyCodeSO AACompany { get; set; }

        [DataMember]
        public CLIQPreparationElementTypeSO ElementType { get; set; }

        [DataMember]
        public int BootloaderID { get; set; }

        [DataMember]
        public string BootloaderFilename { get; set; }

        [DataMember]
        public ElectronicProductVersionSO BootloaderVersion { get; set; }

        [DataMember]
        public int FirmwareID { get; set; }

        [DataMember]
        public string FirmwareFilename { get; set; }

        /// <summary>
        /// Carried as a plain bool, and the message itself does nothing with it beyond serializing
        /// it.
        /// </summary>
        [DataMember]
        public bool ForceDownloadFirmware { get; set; }

        [DataMember]
        public ElectronicProductVersionSO FirmwareVersion { get; set; }

        [DataMember]
        public string ElementMarking { get; set; }

    }
}
