/*
 * Gives the inputs for wiping one element: a token key, the element type, and the downloader and
 * firmware IDs, filenames and firmware version. It derives from
 * SecureServerMessageWithSessionInfo, so the AccessToken must be set after construction.
 */
using System.Runtime.Serialization;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.Wipe;
using OnlineSOs.Misc.TokenKey;


namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class WipeElementSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// No parameterless constructor is declared, so code must supply all seven values, each
        /// stored without checks.
        /// </summary>
        public WipeElementSecureServerMessage(TokenKeySO tokenKey, WipeElementTypeSO elementType, int idDownloader, string downloaderFilename, int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion)
        {
            this.TokenKey = tokenKey;
            this.ElementType = elementType;
            this.IDDownloader = idDownloader;
            this.DownloaderFilename = downloaderFilename;
            this.IDFirmware = idFirmware;
            this.FirmwareFilename = firmwareFilename;
            this.FirmwareVersion = firmwareVersion;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }

        [DataMember]
        public WipeElementTypeSO ElementType { get; set; }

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
    }
}
