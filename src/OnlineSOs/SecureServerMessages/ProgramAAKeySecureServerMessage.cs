/*
 * Carries everything needed to program one AA key. That covers the key's ID, company, group, UID
 * and marking, and the electronic product, downloader and firmware to load, with their file names
 * and firmware version. It also carries device settings: a hard-try byte, two indication delays,
 * two option byte arrays, list sizes, a UTC offset in seconds and a time-reset flag. Values go in
 * through the twenty-argument constructor or property by property after the parameterless one, and
 * each is a data member.
 */
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class ProgramAAKeySecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Unlike most parameterless constructors here, this one creates an empty TokenKeySO and
        /// ElectronicProductVersionSO, so those two members are not null. The strings and arrays
        /// stay null.
        /// </summary>
        public ProgramAAKeySecureServerMessage()
        {
            TokenKey = new TokenKeySO();
            FirmwareVersion = new ElectronicProductVersionSO();
        }

        /// <summary>
        /// Stores every argument as given. aaOptions, cOptions and listSizes are kept as the
        /// caller's arrays, and no lengths or ranges are checked.
        /// </summary>
        public ProgramAAKeySecureServerMessage(TokenKeySO tokenKey, int aaKeyID, AACompanyCodeSO aaKeyAACompany, int aaKeyGroup, int aaKeyUID, string aaKeyMarking, int idElectronicProduct, int idDownloader, string downloaderFilename, int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion,byte keyHardTry, ushort indicationDelayGoodConditions, ushort indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions, int[] listSizes, double secondsUTCOffset, bool keyTimeResetAtEveryPOR)
        {
            TokenKey = tokenKey;
            AAKeyID = aaKeyID;
            AAKeyAACompany = aaKeyAACompany;
            AAKeyGroup = aaKeyGroup;
            AAKeyUID = aaKeyUID;
            AAKeyMarking = aaKeyMarking;
            IDElectronicProduct = idElectronicProduct;
            IDDownloader = idDownloader;
            DownloaderFilename = downloaderFilename;
            IDFirmware = idFirmware;
            FirmwareFilename = firmwareFilename;
            FirmwareVersion = firmwareVersion;
            KeyHardTry = keyHardTry;
            IndicationDelayGoodConditions = indicationDelayGoodConditions;
            IndicationDelayBadConditions = indicationDelayBadConditions;
            AAOptions = aaOptions;
            COptions = cOptions;
            ListSizes = listSizes;
            SecondsUTCOffset = secondsUTCOffset;
            KeyTimeResetAtEveryPOR = keyTimeResetAtEveryPOR;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int AAKeyID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AAKeyAACompany { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int AAKeyGroup { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int AAKeyUID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string AAKeyMarking { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDElectronicProduct { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDDownloader { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string DownloaderFilename { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDFirmware { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string FirmwareFilename { get; set; }

        [System.Runtime.Serialization.DataMember]
        public ElectronicProductVersionSO FirmwareVersion { get; set; }

        [System.Runtime.Serialization.DataMember]
        public byte KeyHardTry { get; set; }

        /// <summary>
        /// ushort limits each indication delay to 0 through 65535.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public ushort IndicationDelayGoodConditions { get; set; }

        [System.Runtime.Serialization.DataMember]
        public ushort IndicationDelayBadConditions { get; set; }

        [System.Runtime.Serialization.DataMember]
        public byte[] AAOptions { get; set; }

        [System.Runtime.Serialization.DataMember]
        public byte[] COptions { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int[] ListSizes { get; set; }

        /// <summary>
        /// Being a double, this can carry fractional seconds and negative values such as -3600.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double SecondsUTCOffset { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool KeyTimeResetAtEveryPOR { get; set; }
    }
}
