using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.Programming;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Secure sever message to programme a Cylinder 
    /// </summary>
    [DataContract]
    public class ProgramCylinderSideSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// These defaults apply only to objects built in code. Deserialization skips constructors,
        /// so absent members arrive as null.
        /// </summary>
        public ProgramCylinderSideSecureServerMessage()
        {
            TokenKey = new TokenKeySO();
            FirmwareVersion = new ElectronicProductVersionSO();
            LOAKLOUKInfo = new CLIQProgrammingLOAKLOUKSummarySO();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tokenKey">Cylinder & Physical Token Key</param>
        /// <param name="idInstallation">Cylinder & Physical Token IDInstallation</param>
        /// <param name="idSystem">Cylinder & Physical Token IDSystem</param>
        /// <param name="idCylinder">Cylinder IDCylinder</param>
        /// <param name="cymenex">CYMENEX</param>
        /// <param name="rMode">RMode</param>
        /// <param name="cylinderAACompany">Cylinder AACompany</param>
        /// <param name="cylinderGroup">Cylinder Group</param>
        /// <param name="cylinderUID">Cylinder ID UID</param>
        /// <param name="cylinderMarking">Cylinder Marking</param>
        /// <param name="idElectronicProduct">Cylinder IDElectronicProduct</param>
        /// <param name="idDownloader">Cylinder IDDownloader</param>
        /// <param name="downloaderFilename">Cylinder DownloaderFilename</param>
        /// <param name="idFirmware">Cylinder IDFirmware</param>
        /// <param name="firmwareFilename">Cylinder FirmwareFilename</param>
        /// <param name="firmwareVersion">Cylinder Firmware Version</param>
        /// <param name="aaOptions">Cylinder AAOptions</param>
        /// <param name="cOptions">Cylinder COptions</param>
        /// <param name="listSizes">Cylinder ListSizes</param>
        /// <param name="motorDriver">Cylinder MotorDriver</param>
        /// <param name="motorDirection">Cylinder MotorDirection</param>
        /// <param name="motorHardTry">Cylinder MotorHardTry</param>
        /// <param name="motorDriverOptions">Cylinder MotorDriverOptions</param>
        /// <param name="side">Cylinder Side which to program</param>
        /// <param name="secondsUTCOffset">Local UTC Offset in seconds</param>
        /// <param name="loakLOUKInfo">LOAK/LOUK summary of the keys</param>
        /// <param name="reprogramCyl">Indicate if the cylinder should be reprogrammed or BLE parameters to be set only</param>
        public ProgramCylinderSideSecureServerMessage(TokenKeySO tokenKey, int idInstallation, int idSystem, int idCylinder, ProgrammingCylinderSideSO side, string cymenex, bool rMode, AACompanyCodeSO cylinderAACompany, int cylinderGroup, int cylinderUID, SecureServerMarkingSo cylinderMarking, int idElectronicProduct, int idDownloader, string downloaderFilename, int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, byte[] aaOptions, byte[] cOptions, int[] listSizes, short motorDriver, MotorDirectionTypeSO motorDirection, short motorHardTry, byte[] motorDriverOptions, double secondsUTCOffset, CLIQProgrammingLOAKLOUKSummarySO loakLOUKInfo, bool reprogramCyl)
        {
            // Many arguments of the same type sit next to each other, for example the int and
            // short groups. Swapping two of them still compiles and silently sends wrong values.
            TokenKey = tokenKey;
            IDInstallation = idInstallation;
            IDSystem = idSystem;
            IDCylinder = idCylinder;
            // Side comes before cymenex in the parameter list but after IDCylinder among the
            // properties, so match arguments by name, not by position.
            Side = side;
            CYMENEX = cymenex;
            RMode = rMode;
            CylinderAACompany = cylinderAACompany;
            CylinderGroup = cylinderGroup;
            CylinderUID = cylinderUID;
            CylinderMarking = cylinderMarking;
            IDElectronicProduct = idElectronicProduct;
            IDDownloader = idDownloader;
            DownloaderFilename = downloaderFilename;
            IDFirmware = idFirmware;
            FirmwareFilename = firmwareFilename;
            FirmwareVersion = firmwareVersion;
            AAOptions = aaOptions;
            COptions = cOptions;
            ListSizes = listSizes;
            MotorDriver = motorDriver;
            MotorDirection = motorDirection;
            MotorHardTry = motorHardTry;
            MotorDriverOptions = motorDriverOptions;
            // The offset is in seconds and may be fractional or negative. For example, UTC+2 is
            // 7200 and UTC-3:30 is -12600.
            SecondsUTCOffset = secondsUTCOffset;
            // The LOAK/LOUK summary may be passed as null here, which replaces the empty default
            // created by the parameterless constructor.
            LOAKLOUKInfo = loakLOUKInfo;
            // When false, per the parameter documentation, only BLE parameters are set and the
            // cylinder is not reprogrammed.
            ReprogramCyl = reprogramCyl;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        [DataMember]
        public int IDCylinder { get; set; }

        /// <summary>
        /// The side that is programmed is a separate member, so one cylinder is sent as one message
        /// per side.
        /// </summary>
        [DataMember]
        public ProgrammingCylinderSideSO Side { get; set; }

        [DataMember]
        public string CYMENEX { get; set; }

        [DataMember]
        public bool RMode { get; set; }

        [DataMember]
        public AACompanyCodeSO CylinderAACompany { get; set; }

        [DataMember]
        public int CylinderGroup { get; set; }

        [DataMember]
        public int CylinderUID { get; set; }

        [DataMember]
        public SecureServerMarkingSo CylinderMarking { get; set; }

        [DataMember]
        public int IDElectronicProduct { get; set; }

        [DataMember]
        public int IDDownloader { get; set; }

        [DataMember]
        public string DownloaderFilename { get; set; }

        [DataMember]
        public int IDFirmware { get; set; }

        [DataMember]
        public string FirmwareFilename { get; set; }

        [DataMember]
        public ElectronicProductVersionSO FirmwareVersion { get; set; }

        /// <summary>
        /// Option arrays and list sizes are passed through by reference and unchecked; null and
        /// empty arrays are both serialized as they are.
        /// </summary>
        [DataMember]
        public byte[] AAOptions { get; set; }

        [DataMember]
        public byte[] COptions { get; set; }

        [DataMember]
        public int[] ListSizes { get; set; }

        [DataMember]
        public short MotorDriver { get; set; }

        [DataMember]
        public MotorDirectionTypeSO MotorDirection { get; set; }

        [DataMember]
        public short MotorHardTry { get; set; }

        [DataMember]
        public byte[] MotorDriverOptions { get; set; }

        /// <summary>
        /// The value is in seconds, not hours: 3600 means UTC+1.
        /// </summary>
        [DataMember]
        public double SecondsUTCOffset { get; set; }

        [DataMember]
        public CLIQProgrammingLOAKLOUKSummarySO LOAKLOUKInfo { get; set; }

        [DataMember]
        public bool ReprogramCyl { get; set; }
    }
}
