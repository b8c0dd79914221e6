/*
 * Describes what is needed to program one remote PD: the token key and remote PD API version, the
 * installation and system, the PD's ID, type, company, group, UID and marking, and the electronic
 * product with its bootloader and firmware IDs, filenames and versions. It derives from
 * SecureServerMessageWithSessionInfo, so the inherited AccessToken is sent too, though neither
 * constructor sets it.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.RemotePDs;
using OnlineSOs.Misc;
using OnlineSOs.Misc.TokenKey;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ProgramRemotePDSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        public ProgramRemotePDSecureServerMessage()
        {
            this.TokenKey = new TokenKeySO();
            this.RemotePDAPIVersion = new ProgramVersionSO(0, 0, 0, 0);
        }

        /// <summary>
        /// Copies all twenty arguments straight into properties with no checks, and because the
        /// parameters run idBootloader, idFirmware, firmwareVersion, firmwareFilename,
        /// bootloaderVersion, bootloaderFilename, positional calls must follow this signature
        /// rather than the order of the property declarations.
        /// </summary>
        public ProgramRemotePDSecureServerMessage(TokenKeySO tokenKey, ProgramVersionSO remotePDAPIVersion, int idInstallation, int idSystem, int remotePDID, RemotePDSOType remotePDType, string cymenex, bool rMode, AACompanyCodeSO remotePDAACompany, int remotePDGroup, int remotePDUID, int idElectronicProduct, int idBootloader, int idFirmware, ElectronicProductVersionSO firmwareVersion, string firmwareFilename, ElectronicProductVersionSO bootloaderVersion, string bootloaderFilename, SecureServerMarkingSo remotePDMarking, bool useAlternativeFCode)
        {
            this.TokenKey = tokenKey;
            this.RemotePDAPIVersion = remotePDAPIVersion;
            this.IDInstallation = idInstallation;
            this.IDSystem = idSystem;
            this.RemotePDID = remotePDID;
            this.RemotePDType = remotePDType;
            this.CYMENEX = cymenex;
            this.RMode = rMode;
            this.RemotePDAACompany = remotePDAACompany;
            this.RemotePDGroup = remotePDGroup;
            this.RemotePDUID = remotePDUID;
            this.IDElectronicProduct = idElectronicProduct;
            this.IDBootloader = idBootloader;
            this.IDFirmware = idFirmware;
            this.FirmwareVersion = firmwareVersion;
            this.FirmwareFilename = firmwareFilename;
            this.BootloaderVersion = bootloaderVersion;
            this.BootloaderFilename = bootloaderFilename;
            this.RemotePDMarking = remotePDMarking;
            this.UseAlternativeFCode = useAlternativeFCode;
        }

        /// <summary>
        /// With no explicit Order on these [DataMember] attributes, DataContractSerializer writes
        /// the members alphabetically by name after the base class's AccessToken, so the
        /// declaration order below does not set the wire order.
        /// </summary>
        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public ProgramVersionSO RemotePDAPIVersion { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }


        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public int RemotePDID { get; set; }

        [DataMember]
        public RemotePDSOType RemotePDType { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }

        [DataMember]
        public bool RMode { get; set; }

        [DataMember]
        public AACompanyCodeSO RemotePDAACompany { get; set; }

        [DataMember]
        public int RemotePDGroup { get; set; }

        [DataMember]
        public int RemotePDUID { get; set; }

        [DataMember]
        public int IDElectronicProduct { get; set; }

        [DataMember]
        public int IDBootloader { get; set; }

        [DataMember]
        public string BootloaderFilename { get; set; }

        [DataMember]
        public int IDFirmware { get; set; }

        [DataMember]
        public string FirmwareFilename { get; set; }

        [DataMember]
        public ElectronicProductVersionSO FirmwareVersion { get; set; }

        [DataMember]
        public ElectronicProductVersionSO BootloaderVersion { get; set; }

        [DataMember]
        public SecureServerMarkingSo RemotePDMarking { get; set; }

       [ DataMember]
        public bool UseAlternativeFCode { get; set; }
    }
}
