using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.CKeys;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Secure sever message to programme a CKey
    /// </summary>
    [DataContract]
    public class ProgramCKeySecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Defaults exist only for objects built in code; a deserialized message with these members
        /// absent has them null.
        /// </summary>
        public ProgramCKeySecureServerMessage()
        {
            TokenKey = new TokenKeySO();
            FirmwareVersion = new ElectronicProductVersionSO();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tokenKey">CKey & Physical Token Key</param>
        /// <param name="idInstallation">CKey & Physical Token IDInstallation</param>
        /// <param name="idSystem">CKey & Physical Token IDSystem</param>
        /// <param name="cKeyID">CKeyID</param>
        /// <param name="cymenex">CYMENEX</param>
        /// <param name="ckeyType">Type of the CKey</param>
        /// <param name="rMode">RMode</param>
        /// <param name="cKeyAACompany">CKey AACompany</param>
        /// <param name="cKeyGroup">CKey Group</param>
        /// <param name="cKeyUID">CKey ID UID</param>
        /// <param name="idElectronicProduct">CKey IDElectronicProduct</param>
        /// <param name="idDownloader">CKey IDDownloader</param>
        /// <param name="downloaderFilename">CKey DownloaderFilename</param>
        /// <param name="idFirmware">CKey IDFirmware</param>
        /// <param name="firmwareFilename">CKey FirmwareFilename</param>
        /// <param name="firmwareVersion">CKey Firmware Version</param>
        /// <param name="cOptions">CKey COptions</param>
        /// <param name="listSizes">CKey ListSizes</param>
        /// <param name="externalMemory">value set for Electronic Key External Memory</param>
        /// <param name="secondsUTCOffset">Local UTC Offset in seconds</param>
        /// <param name="bleRequired">Indicates is BLE (Bluetooth) is required</param>
        /// <param name="keyTimeResetAtEveryPOR">Key Time Reset At Every POR</param>
        /// <param name="keyHardTry">Electronic Key Hard Try</param>
        /// <param name="indicationDelayGoodConditions">Electronic Key Indication Delay On Good Condition in milliseconds</param>
        /// <param name="indicationDelayBadConditions">Electronic Key Indication Delay On Bad Condition in milliseconds</param>
        /// <param name="quartzRequired">Indicates if quartz is required</param>
        public ProgramCKeySecureServerMessage(TokenKeySO tokenKey, int idInstallation, int idSystem, int cKeyID, string cymenex, CKeySOType ckeyType, bool rMode, AACompanyCodeSO cKeyAACompany, int cKeyGroup, int cKeyUID, SecureServerMarkingSo cKeyMarking, int idElectronicProduct, int idDownloader, string downloaderFilename, int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, byte keyHardTry, ushort indicationDelayGoodConditions, ushort indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions, int[] listSizes, bool quartzRequired, byte externalMemory, double secondsUTCOffset, bool bleRequired, bool keyTimeResetAtEveryPOR)
        {
            // The argument order differs from the XML parameter list; cKeyMarking, keyHardTry and
            // the delays come earlier than documented, so use named arguments.
            TokenKey = tokenKey;
            IDInstallation = idInstallation;
            IDSystem = idSystem;
            CKeyID = cKeyID;
            CYMENEX = cymenex;
            CKeyType = ckeyType;
            RMode = rMode;
            CKeyAACompany = cKeyAACompany;
            CKeyGroup = cKeyGroup;
            CKeyUID = cKeyUID;
            CKeyMarking = cKeyMarking;
            IDElectronicProduct = idElectronicProduct;
            IDDownloader = idDownloader;
            DownloaderFilename = downloaderFilename;
            IDFirmware = idFirmware;
            FirmwareFilename = firmwareFilename;
            FirmwareVersion = firmwareVersion;
            // Hard try is a byte, so the accepted range is 0 to 255.
            KeyHardTry = keyHardTry;
            // The indication delays are ushort milliseconds, so the maximum is 65535 ms, about
            // 65.5 seconds. Larger values cannot be represented.
            IndicationDelayGoodConditions = indicationDelayGoodConditions;
            IndicationDelayBadConditions = indicationDelayBadConditions;
            AAOptions = aaOptions;
            COptions = cOptions;
            ListSizes = listSizes;
            QuartzRequired = quartzRequired;
            // External memory is a single byte value, 0 to 255, passed through unchanged.
            ExternalMemory = externalMemory;
            // The offset is in seconds, for example -18000 for UTC-5.
            SecondsUTCOffset = secondsUTCOffset;
            BLERequired = bleRequired;
            KeyTimeResetAtEveryPOR = keyTimeResetAtEveryPOR;
        }

        /// <summary>
        /// The serializer matches members by property name, so renaming one breaks the contract
        /// with the server.
        /// </summary>
        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        /// <summary>
        /// CKey IDCKey
        /// </summary>
        [DataMember]
        public int CKeyID { get; set; }

        /// <summary>
        /// CYMENEX
        /// </summary>
        [DataMember]
        public string CYMENEX { get; set; }

        /// <summary>
        /// Type of the CKey
        /// </summary>
        [DataMember]
        public CKeySOType CKeyType { get; set; }

        /// <summary>
        /// RMode
        /// </summary>
        [DataMember]
        public bool RMode { get; set; }

        /// <summary>
        /// CKey AACompany
        /// </summary>
        [DataMember]
        public AACompanyCodeSO CKeyAACompany { get; set; }

        /// <summary>
        /// CKey Group
        /// </summary>
        [DataMember]
        public int CKeyGroup { get; set; }

        /// <summary>
        /// CKey UID
        /// </summary>
        [DataMember]
        public int CKeyUID { get; set; }

        /// <summary>
        /// Content the Cylinder/CKey magnetic marking
        /// </summary>
        [DataMember]
        public SecureServerMarkingSo CKeyMarking { get; set; }

        /// <summary>
        /// CKey IDElecontronicProduct
        /// </summary>
        [DataMember]
        public int IDElectronicProduct { get; set; }

        /// <summary>
        /// CKey IDDownloader
        /// </summary>
        [DataMember]
        public int IDDownloader { get; set; }

        /// <summary>
        /// CKey DownloaderFilename
        /// </summary>
        [DataMember]
        public string DownloaderFilename { get; set; }

        /// <summary>
        /// CKey IDFirmware
        /// </summary>
        [DataMember]
        public int IDFirmware { get; set; }

        /// <summary>
        /// CKey FirmwareFilename
        /// </summary>
        [DataMember]
        public string FirmwareFilename { get; set; }

        /// <summary>
        /// CKey FirmwareVersion
        /// </summary>
        [DataMember]
        public ElectronicProductVersionSO FirmwareVersion { get; set; }

        /// <summary>
        /// CKey KeyHardTry
        /// </summary>
        [DataMember]
        public byte KeyHardTry { get; set; }

        /// <summary>
        /// CKey IndicationDelayGoodConditions
        /// </summary>
        [DataMember]
        public ushort IndicationDelayGoodConditions { get; set; }

        /// <summary>
        /// CKey IndicationDelayBadConditions
        /// </summary>
        [DataMember]
        public ushort IndicationDelayBadConditions { get; set; }

        /// <summary>
        /// CKey AAOptions
        /// </summary>
        [DataMember]
        public byte[] AAOptions { get; set; }

        /// <summary>
        /// CKey COptions
        /// </summary>
        [DataMember]
        public byte[] COptions { get; set; }

        /// <summary>
        /// CKey ListSizes
        /// </summary>
        [DataMember]
        public int[] ListSizes { get; set; }

        /// <summary>
        /// CKey QuartzRequired
        /// </summary>
        [DataMember]
        public bool QuartzRequired { get; set; }

        /// <summary>
        /// CKey ExternalMemory
        /// </summary>
        [DataMember]
        public byte ExternalMemory { get; set; }

        /// <summary>
        /// CKey SecondsUTCOffset
        /// </summary>
        [DataMember]
        public double SecondsUTCOffset { get; set; }

        /// <summary>
        /// CKey BLERequired
        /// </summary>
        [DataMember]
        public bool BLERequired { get; set; }

        /// <summary>
        /// CKey KeyTimeResetAtEveryPOR
        /// </summary>
        [DataMember]
        public bool KeyTimeResetAtEveryPOR { get; set; }
    }
}
