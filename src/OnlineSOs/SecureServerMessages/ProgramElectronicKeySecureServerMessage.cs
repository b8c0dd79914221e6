using System;
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Enumerations.ElectronicKeys;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

#pragma warning disable 1591

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Secure sever message to programme a Premium Key
    /// </summary>
    [DataContract]
    public class ProgramElectronicKeySecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// These defaults apply only when the object is built in code. Deserialization leaves
        /// absent members null.
        /// </summary>
        public ProgramElectronicKeySecureServerMessage()
        {
            TokenKey = new TokenKeySO();
            FirmwareVersion = new ElectronicProductVersionSO();
            LOALList = new CliqProgrammingLoalSummarySo();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tokenKey">Premium Key & Physical Token Key</param>
        /// <param name="idInstallation">Premium Key & Physical Token IDInstallation</param>
        /// <param name="idSystem">Premium Key & Physical Token IDSystem</param>
        /// <param name="electronicKeyID">Premium Key ElectronicKeyID</param>
        /// <param name="cymenex">CYMENEX</param>
        /// <param name="keyType">Premium Key Type</param>
        /// <param name="rMode">RMode</param>
        /// <param name="electronicKeyAACompany">Premium Key AACompany</param>
        /// <param name="electronicKeyGroup">Premium Key Group</param>
        /// <param name="electronicKeyUID">Premium Key ID UID</param>
        /// <param name="idElectronicProduct">Premium Key IDElectronicProduct</param>
        /// <param name="idDownloader">Premium Key IDDownloader</param>
        /// <param name="downloaderFilename">Premium Key DownloaderFilename</param>
        /// <param name="idFirmware">Premium Key IDFirmware</param>
        /// <param name="firmwareFilename">Premium Key FirmwareFilename</param>
        /// <param name="firmwareVersion">Premium Key Firmware Version</param>
        /// <param name="aaOptions">Premium Key AAOptions</param>
        /// <param name="cOptions">Premium Key COptions</param>
        /// <param name="listSizes">Premium Key ListSizes</param>
        /// <param name="quartzRequired">Premium Key QuartzRequired</param>
        /// <param name="qtyTimeWindows">Premium Key QtyTimeWindows</param>
        /// <param name="externalMemory">Value set for Electronic Key External Memory</param>
        /// <param name="secondsUTCOffset">Local UTC Offset in seconds</param>
        /// <param name="dstStart">DST Start configuration</param>
        /// <param name="dstEnd">DST End configuration</param>
        /// <param name="automaticDSTAdjustment">Automatic DST Adjustment option</param>
        /// <param name="loalList">LOAL summary of the key</param>
        /// <param name="bleRequired">Indicates is BLE (Bluetooth) is required</param>
        /// <param name="keyTimeResetAtEveryPOR">Key Time Reset At Every POR</param>
        /// <param name="keyHardTry">Electronic Key Hard Try</param>
        /// <param name="indicationDelayGoodConditions">Electronic Key Indication Delay On Good Condition in milliseconds</param>
        /// <param name="indicationDelayBadConditions">Electronic Key Indication Delay On Bad Condition in milliseconds</param>
        public ProgramElectronicKeySecureServerMessage(TokenKeySO tokenKey, int idInstallation, int idSystem, int electronicKeyID, string cymenex, KeyGroupSOType keyType, bool rMode, AACompanyCodeSO electronicKeyAACompany, int electronicKeyGroup, int electronicKeyUID, SecureServerMarkingSo electronicKeyMarking, int idElectronicProduct, int idDownloader, string downloaderFilename, int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, byte keyHardTry, ushort indicationDelayGoodConditions, ushort indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions, int[] listSizes, bool quartzRequired, int qtyTimeWindows, byte externalMemory, double secondsUTCOffset, DateTime? dstStart, DateTime? dstEnd, bool automaticDSTAdjustment, CliqProgrammingLoalSummarySo loalList, bool bleRequired, bool keyTimeResetAtEveryPOR)
        {
            // The argument order differs from the XML parameter list, and several int, ushort and
            // bool parameters are adjacent, so use named arguments to avoid silent swaps.
            TokenKey = tokenKey;
            IDInstallation = idInstallation;
            IDSystem = idSystem;
            ElectronicKeyID = electronicKeyID;
            CYMENEX = cymenex;
            KeyType = keyType;
            RMode = rMode;
            ElectronicKeyAACompany = electronicKeyAACompany;
            ElectronicKeyGroup = electronicKeyGroup;
            ElectronicKeyUID = electronicKeyUID;
            ElectronicKeyMarking = electronicKeyMarking;
            IDElectronicProduct = idElectronicProduct;
            IDDownloader = idDownloader;
            DownloaderFilename = downloaderFilename;
            IDFirmware = idFirmware;
            FirmwareFilename = firmwareFilename;
            FirmwareVersion = firmwareVersion;
            // A byte, limited to 0 to 255.
            KeyHardTry = keyHardTry;
            // The delays are ushort milliseconds, with a maximum of 65535 ms, about 65.5 seconds.
            IndicationDelayGoodConditions = indicationDelayGoodConditions;
            IndicationDelayBadConditions = indicationDelayBadConditions;
            AAOptions = aaOptions;
            COptions = cOptions;
            ListSizes = listSizes;
            QuartzRequired = quartzRequired;
            // The count is sent unchecked; zero and negative values pass through as they are.
            QtyTimeWindows = qtyTimeWindows;
            ExternalMemory = externalMemory;
            // The offset is in seconds and may be negative or fractional. For example, UTC+5:30 is
            // 19800.
            SecondsUTCOffset = secondsUTCOffset;
            // The DST bounds are nullable and are sent as nil when absent. They are not checked
            // against AutomaticDSTAdjustment or against each other.
            DSTStart = dstStart;
            DSTEnd = dstEnd;
            AutomaticDSTAdjustment = automaticDSTAdjustment;
            // A null LOAL summary replaces the empty default created by the parameterless
            // constructor.
            LOALList = loalList;
            BLERequired = bleRequired;
            KeyTimeResetAtEveryPOR = keyTimeResetAtEveryPOR;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int IDInstallation { get; set; }

        [DataMember]
        public int IDSystem { get; set; }

        /// <summary>
        /// Premium Key IDElectronicKey
        /// </summary>
        [DataMember]
        public int ElectronicKeyID { get; set; }

        /// <summary>
        /// CYMENEX
        /// </summary>
        [DataMember]
        public string CYMENEX { get; set; }

        /// <summary>
        /// Premium Key Type (BK = Byte Key, PP = Primary Parent, SP = Secondary Parent)
        /// </summary>
        [DataMember]
        public KeyGroupSOType KeyType { get; set; }

        /// <summary>
        /// RMode
        /// </summary>
        [DataMember]
        public bool RMode { get; set; }

        /// <summary>
        /// Premium Key AACompany
        /// </summary>
        [DataMember]
        public AACompanyCodeSO ElectronicKeyAACompany { get; set; }

        /// <summary>
        /// Premium Key Group
        /// </summary>
        [DataMember]
        public int ElectronicKeyGroup { get; set; }

        /// <summary>
        /// Premium Key UID
        /// </summary>
        [DataMember]
        public int ElectronicKeyUID { get; set; }

        /// <summary>
        /// Content the Premium Key Marking
        /// </summary>
        [DataMember]
        public SecureServerMarkingSo ElectronicKeyMarking { get; set; }

        /// <summary>
        /// Premium Key IDElecontronicProduct
        /// </summary>
        [DataMember]
        public int IDElectronicProduct { get; set; }

        /// <summary>
        /// Premium Key IDDownloader
        /// </summary>
        [DataMember]
        public int IDDownloader { get; set; }

        /// <summary>
        /// Premium Key DownloaderFilename
        /// </summary>
        [DataMember]
        public string DownloaderFilename { get; set; }

        /// <summary>
        /// Premium Key IDFirmware
        /// </summary>
        [DataMember]
        public int IDFirmware { get; set; }

        /// <summary>
        /// Premium Key FirmwareFilename
        /// </summary>
        [DataMember]
        public string FirmwareFilename { get; set; }

        /// <summary>
        /// Premium Key FirmwareVersion
        /// </summary>
        [DataMember]
        public ElectronicProductVersionSO FirmwareVersion { get; set; }

        /// <summary>
        /// Premium Key KeyHardTry
        /// </summary>
        [DataMember]
        public byte KeyHardTry { get; set; }

        /// <summary>
        /// Premium Key IndicationDelayGoodConditions
        /// </summary>
        [DataMember]
        public ushort IndicationDelayGoodConditions { get; set; }

        /// <summary>
        /// Premium Key IndicationDelayBadConditions
        /// </summary>
        [DataMember]
        public ushort IndicationDelayBadConditions { get; set; }

        /// <summary>
        /// Premium Key AAOptions
        /// </summary>
        [DataMember]
        public byte[] AAOptions { get; set; }

        /// <summary>
        /// Premium Key COptions
        /// </summary>
        [DataMember]
        public byte[] COptions { get; set; }

        /// <summary>
        /// Premium Key ListSizes
        /// </summary>
        [DataMember]
        public int[] ListSizes { get; set; }

        /// <summary>
        /// Premium Key QuartzRequired
        /// </summary>
        [DataMember]
        public bool QuartzRequired { get; set; }

        /// <summary>
        /// Premium Key QtyTimeWindows
        /// </summary>
        [DataMember]
        public int QtyTimeWindows { get; set; }

        /// <summary>
        /// Premium Key ExternalMemory
        /// </summary>
        [DataMember]
        public byte ExternalMemory { get; set; }

        /// <summary>
        /// Premium Key SecondsUTCOffset
        /// </summary>
        [DataMember]
        public double SecondsUTCOffset { get; set; }

        /// <summary>
        /// DST Start of the Premium Key
        /// </summary>
        [DataMember]
        public DateTime? DSTStart { get; set; }

        /// <summary>
        /// DST End of the Premium Key
        /// </summary>
        [DataMember]
        public DateTime? DSTEnd { get; set; }

        /// <summary>
        /// Automatic DST Adjustment for the Premium Key
        /// </summary>
        [DataMember]
        public bool AutomaticDSTAdjustment { get; set; }

        /// <summary>
        /// LOAL List
        /// </summary>
        [DataMember]
        public CliqProgrammingLoalSummarySo LOALList { get; set; }

        /// <summary>
        /// Premium Key BLERequired
        /// </summary>
        [DataMember]
        public bool BLERequired { get; set; }

        /// <summary>
        /// Premium Key KeyTimeResetAtEveryPOR
        /// </summary>
        [DataMember]
        public bool KeyTimeResetAtEveryPOR { get; set; }
    }
}
