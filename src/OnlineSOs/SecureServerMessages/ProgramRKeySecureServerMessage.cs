using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    /// <summary>
    /// Secure sever message to programme an RKey
    /// </summary>
    [DataContract]
    public class ProgramRKeySecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Defaults apply only to objects built in code; a deserialized message with these members
        /// absent has them null.
        /// </summary>
        public ProgramRKeySecureServerMessage()
        {
            TokenKey = new TokenKeySO();
            FirmwareVersion = new ElectronicProductVersionSO();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tokenKey">RKey & Physical Token Key</param>
        /// <param name="rKeyID">RKeyID</param>
        /// <param name="rKeyAACompany">RKey AACompany</param>
        /// <param name="rKeyGroup">RKey Group</param>
        /// <param name="rKeyUID">RKey ID UID</param>
        /// <param name="idElectronicProduct">RKey IDElectronicProduct</param>
        /// <param name="idDownloader">RKey IDDownloader</param>
        /// <param name="downloaderFilename">RKey DownloaderFilename</param>
        /// <param name="idFirmware">RKey IDFirmware</param>
        /// <param name="firmwareFilename">RKey FirmwareFilename</param>
        /// <param name="firmwareVersion">RKey Firmware Version</param>
        /// <param name="aaOptions">RKey AAOptions</param>
        /// <param name="cOptions">RKey COptions</param>
        /// <param name="listSizes">RKey ListSizes</param>
        /// <param name="keyHardTry">Electronic Key Hard Try</param>
        /// <param name="indicationDelayGoodConditions">Electronic Key Indication Delay On Good Condition in milliseconds</param>
        /// <param name="indicationDelayBadConditions">Electronic Key Indication Delay On Bad Condition in milliseconds</param>
        /// <param name="secondsUTCOffset">Local UTC Offset in seconds</param>
        /// <param name="keyTimeResetAtEveryPOR">Key Time Reset At Every POR</param>
        public ProgramRKeySecureServerMessage(TokenKeySO tokenKey, int rKeyID, AACompanyCodeSO rKeyAACompany, int rKeyGroup, int rKeyUID, string rKeyMarking, int idElectronicProduct, int idDownloader, string downloaderFilename, int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, byte keyHardTry, ushort indicationDelayGoodConditions, ushort indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions, int[] listSizes, double secondsUTCOffset, bool keyTimeResetAtEveryPOR)
        {
            // This message carries no installation, system or CYMENEX members, only the key's own
            // identity and settings.
            TokenKey = tokenKey;
            RKeyID = rKeyID;
            RKeyAACompany = rKeyAACompany;
            RKeyGroup = rKeyGroup;
            RKeyUID = rKeyUID;
            // The marking here is a plain string, unlike the SecureServerMarkingSo used by the
            // cylinder and other key messages.
            RKeyMarking = rKeyMarking;
            IDElectronicProduct = idElectronicProduct;
            IDDownloader = idDownloader;
            DownloaderFilename = downloaderFilename;
            IDFirmware = idFirmware;
            FirmwareFilename = firmwareFilename;
            FirmwareVersion = firmwareVersion;
            // Hard try is a byte, 0 to 255. The delays are ushort milliseconds, up to 65535 ms.
            KeyHardTry = keyHardTry;
            IndicationDelayGoodConditions = indicationDelayGoodConditions;
            IndicationDelayBadConditions = indicationDelayBadConditions;
            AAOptions = aaOptions;
            COptions = cOptions;
            ListSizes = listSizes;
            // The offset is in seconds; for example, 3600 is UTC+1.
            SecondsUTCOffset = secondsUTCOffset;
            KeyTimeResetAtEveryPOR = keyTimeResetAtEveryPOR;
        }

        /// <summary>
        /// The serializer matches members by property name, so renaming one changes the wire
        /// contract.
        /// </summary>
        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        /// <summary>
        /// RKey IDRKey
        /// </summary>
        [DataMember]
        public int RKeyID { get; set; }

        /// <summary>
        /// RKey AACompany
        /// </summary>
        [DataMember]
        public AACompanyCodeSO RKeyAACompany { get; set; }

        /// <summary>
        /// RKey Group
        /// </summary>
        [DataMember]
        public int RKeyGroup { get; set; }

        /// <summary>
        /// RKey UID
        /// </summary>
        [DataMember]
        public int RKeyUID { get; set; }

        /// <summary>
        /// Content the Cylinder/RKey magnetic marking
        /// </summary>
        [DataMember]
        public string RKeyMarking { get; set; }

        /// <summary>
        /// RKey IDElecontronicProduct
        /// </summary>
        [DataMember]
        public int IDElectronicProduct { get; set; }

        /// <summary>
        /// RKey IDDownloader
        /// </summary>
        [DataMember]
        public int IDDownloader { get; set; }

        /// <summary>
        /// RKey DownloaderFilename
        /// </summary>
        [DataMember]
        public string DownloaderFilename { get; set; }

        /// <summary>
        /// RKey IDFirmware
        /// </summary>
        [DataMember]
        public int IDFirmware { get; set; }

        /// <summary>
        /// RKey FirmwareFilename
        /// </summary>
        [DataMember]
        public string FirmwareFilename { get; set; }

        /// <summary>
        /// RKey FirmwareVersion
        /// </summary>
        [DataMember]
        public ElectronicProductVersionSO FirmwareVersion { get; set; }

        /// <summary>
        /// RKey KeyHardTry
        /// </summary>
        [DataMember]
        public byte KeyHardTry { get; set; }

        /// <summary>
        /// RKey IndicationDelayGoodConditions
        /// </summary>
        [DataMember]
        public ushort IndicationDelayGoodConditions { get; set; }

        /// <summary>
        /// RKey IndicationDelayBadConditions
        /// </summary>
        [DataMember]
        public ushort IndicationDelayBadConditions { get; set; }

        /// <summary>
        /// RKey AAOptions
        /// </summary>
        [DataMember]
        public byte[] AAOptions { get; set; }

        /// <summary>
        /// RKey COptions
        /// </summary>
        [DataMember]
        public byte[] COptions { get; set; }

        /// <summary>
        /// RKey ListSizes
        /// </summary>
        [DataMember]
        public int[] ListSizes { get; set; }

        /// <summary>
        /// RKey SecondsUTCOffset
        /// </summary>
        [DataMember]
        public double SecondsUTCOffset { get; set; }

        /// <summary>
        /// RKey KeyTimeResetAtEveryPOR
        /// </summary>
        [DataMember]
        public bool KeyTimeResetAtEveryPOR { get; set; }
    }
}
