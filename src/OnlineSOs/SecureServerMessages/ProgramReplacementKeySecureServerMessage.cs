/*
 * Collects the inputs for programming a replacement key: the token key, the key's ID, company,
 * group, UID and marking, the electronic product with its downloader and firmware IDs, filenames
 * and version, KeyHardTry, two indication delays, two option byte arrays, list sizes, a UTC offset
 * in seconds, and the current master and replacement IDs and UIDs. It derives from
 * SecureServerMessageWithSessionInfo, and neither constructor sets the inherited AccessToken.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ProgramReplacementKeySecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Code constructing through here gets a non-null TokenKey and FirmwareVersion while the
        /// three arrays stay null, and deserialized instances skip this constructor entirely.
        /// </summary>
        public ProgramReplacementKeySecureServerMessage()
        {
            this.TokenKey = new TokenKeySO();
            this.FirmwareVersion = new ElectronicProductVersionSO();
        }
        /// <summary>
        /// Takes twenty-three arguments and assigns each one unchecked, and the three arrays are
        /// stored by reference, so changes the caller makes to them afterward appear in the
        /// message.
        /// </summary>
        public ProgramReplacementKeySecureServerMessage(TokenKeySO tokenKey, int aaKeyID, AACompanyCodeSO aaKeyAACompany, int aaKeyGroup, int aaKeyUID, string aaKeyMarking, int idElectronicProduct, int idDownloader, string downloaderFilename, int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, byte keyHardTry, ushort indicationDelayGoodConditions, ushort indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions, int[] listSizes, double secondsUTCOffset, int currentMasterUID, int currentReplacementUID, int currentMasterID, int currentReplacementID)
        {
            this.TokenKey = tokenKey;
            this.AAKeyID = aaKeyID;
            this.AAKeyAACompany = aaKeyAACompany;
            this.AAKeyGroup = aaKeyGroup;
            this.AAKeyUID = aaKeyUID;
            this.AAKeyMarking = aaKeyMarking;
            this.IDElectronicProduct = idElectronicProduct;
            this.IDDownloader = idDownloader;
            this.DownloaderFilename = downloaderFilename;
            this.IDFirmware = idFirmware;
            this.FirmwareFilename = firmwareFilename;
            this.FirmwareVersion = firmwareVersion;
            this.KeyHardTry = keyHardTry;
            this.IndicationDelayGoodConditions = indicationDelayGoodConditions;
            this.IndicationDelayBadConditions = indicationDelayBadConditions;
            this.AAOptions = aaOptions;
            this.COptions = cOptions;
            this.ListSizes = listSizes;
            this.SecondsUTCOffset = secondsUTCOffset;
            this.CurrentMasterUID = currentMasterUID;
            this.CurrentReplacementUID = currentReplacementUID;
            this.CurrentMasterID = currentMasterID;
            this.CurrentReplacementID = currentReplacementID;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public int AAKeyID { get; set; }

        [DataMember]
        public AACompanyCodeSO AAKeyAACompany { get; set; }

        [DataMember]
        public int AAKeyGroup { get; set; }

        [DataMember]
        public int AAKeyUID { get; set; }

        [DataMember]
        public string AAKeyMarking { get; set; }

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
        /// Being a byte, this value ranges from 0 to 255.
        /// </summary>
        [DataMember]
        public byte KeyHardTry { get; set; }

        /// <summary>
        /// Being ushort, each delay ranges from 0 to 65535, and an int argument needs an explicit
        /// cast that wraps silently in an unchecked context, so 70000 becomes 4464.
        /// </summary>
        [DataMember]
        public ushort IndicationDelayGoodConditions { get; set; }

        [DataMember]
        public ushort IndicationDelayBadConditions { get; set; }

        [DataMember]
        public byte[] AAOptions { get; set; }

        [DataMember]
        public byte[] COptions { get; set; }

        [DataMember]
        public int[] ListSizes { get; set; }

        /// <summary>
        /// A double, so an offset such as 19800 seconds (5.5 hours) or a fractional second count
        /// can be carried, and it is sent as plain seconds rather than as a TimeSpan.
        /// </summary>
        [DataMember]
        public double SecondsUTCOffset { get; set; }

        [DataMember]
        public int CurrentMasterUID { get; set; }

        [DataMember]
        public int CurrentReplacementUID { get; set; }

        [DataMember]
        public int CurrentMasterID { get; set; }

        [DataMember]
        public int CurrentReplacementID { get; set; }
    }
}
