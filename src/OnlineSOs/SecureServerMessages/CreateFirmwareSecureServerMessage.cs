/*
 * Carries a firmware image and its metadata for creation on the secure server. Beside the fields
 * of the downloader creation message it adds a firmware type, an unreleased flag, three support
 * flags, a remote PD options type and an ASIC type. It derives from
 * SecureServerMessageWithSessionInfo like the other token-key requests. Every value is a public
 * data-member auto-property, set either through the full constructor or one by one after the
 * parameterless one.
 */
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class CreateFirmwareSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Leaves all properties at their defaults: null for the token key, strings and BinaryData,
        /// zero for the ID and version numbers, and false for every flag.
        /// </summary>
        public CreateFirmwareSecureServerMessage()
        {

        }

        /// <summary>
        /// Copies all eighteen arguments straight into the properties without checks. binaryData is
        /// stored as the same array reference, remotePDOptionsTypeSO lands in RemotePDOptionsType
        /// and aSICType in ASICType. A null or empty filename or image is accepted here.
        /// </summary>
        public CreateFirmwareSecureServerMessage(TokenKeySO tokenKey, AACompanyCodeSO aaCompany, FirmwareTypeSO firmwareType, int idFirmware, string name, int majorVerison, int minorVersion, int versionStamp, string filename, byte[] binaryData, bool active, string notes, bool unreleased, bool supportCLIQGo, bool supportRemotePDAlternativeFCodes, RemotePDOptionsTypeSO remotePDOptionsTypeSO, ASICTypeSO aSICType, bool forCLIQConnectKeys)
        {
            TokenKey = tokenKey;
            AACompany = aaCompany;
            FirmwareType = firmwareType;
            IDFirmware = idFirmware;
            Name = name;
            MajorVersion = majorVerison;
            MinorVersion = minorVersion;
            VersionStamp = versionStamp;
            Filename = filename;
            Active = active;
            BinaryData = binaryData;
            Notes = notes;
            Unreleased = unreleased;
            SupportCLIQGo = supportCLIQGo;
            SupportRemotePDAlternativeFCodes = supportRemotePDAlternativeFCodes;
            RemotePDOptionsType = remotePDOptionsTypeSO;
            ASICType = aSICType;
            ForCLIQConnectKeys = forCLIQConnectKeys;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompany { get; set; }

        [System.Runtime.Serialization.DataMember]
        public FirmwareTypeSO FirmwareType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDFirmware { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int MajorVersion { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int MinorVersion { get; set; }

        /// <summary>
        /// Third version component beside MajorVersion and MinorVersion. The three are kept as
        /// separate ints, not as one combined number.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int VersionStamp { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Filename { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool Active { get; set; }        

        [System.Runtime.Serialization.DataMember]
        public string Notes { get; set; }        

        [System.Runtime.Serialization.DataMember]
        public byte[] BinaryData { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool Unreleased { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool SupportCLIQGo { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool SupportRemotePDAlternativeFCodes { get; set; }

        [System.Runtime.Serialization.DataMember]
        public RemotePDOptionsTypeSO RemotePDOptionsType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public ASICTypeSO ASICType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool ForCLIQConnectKeys { get; set; }

    }
}
