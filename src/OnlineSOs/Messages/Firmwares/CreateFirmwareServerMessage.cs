/*
 * Serializable request that uploads a firmware image with its metadata: type, name, version
 * numbers, file name, raw bytes and notes. It also carries active and unreleased flags, several
 * support flags, a remote PD options type, an ASIC type, the access token and a token key.
 */
using System.Runtime.Serialization;

using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.Messages.Firmwares
{
    [DataContract]
    public class CreateFirmwareServerMessage
    {
        /// <summary>
        /// Every member is assigned, so nothing is null after construction. All three enums start
        /// at Unknown and every boolean at false, so a caller sets the firmware type to send
        /// anything other than Unknown.
        /// </summary>
        public CreateFirmwareServerMessage()
        {
            AccessToken = "";
            TokenKey = new TokenKeySO();
            FirmwareType = FirmwareTypeSO.Unknown;
            Name = "";
            MajorVersion = 0;
            MinorVersion = 0;
            VersionStamp = 0;
			Filename = "";
            BinaryData = new byte[0];
            Notes = "";
            Active = false;
            Unreleased = false;
            SupportCLIQGo = false;
            SupportRemotePDAlternativeFCodes = false;
            RemotePDOptionsType = RemotePDOptionsTypeSO.Unknown;
            ASICType = ASICTypeSO.Unknown;
            ForCLIQConnectKeys = false;
        }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public FirmwareTypeSO FirmwareType { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int MajorVersion { get; set; }
        [DataMember]
        public int MinorVersion { get; set; }
        /// <summary>
        /// VersionStamp is a third integer next to MajorVersion and MinorVersion; all three start
        /// at 0.
        /// </summary>
        [DataMember]
        public int VersionStamp { get; set; }
		[DataMember]
		public string Filename { get; set; }
        /// <summary>
        /// The firmware file travels inside the message as a byte array; the constructor's empty
        /// array keeps it non-null.
        /// </summary>
        [DataMember]
        public byte[] BinaryData { get; set; }
        [DataMember]
        public bool Active { get; set; }
        [DataMember]
        public string Notes { get; set; }
        [DataMember]
        public bool Unreleased { get; set; }
        [DataMember]
        public bool SupportCLIQGo { get; set; }
        [DataMember]
        public bool SupportRemotePDAlternativeFCodes { get; set; }
        [DataMember]
        public RemotePDOptionsTypeSO RemotePDOptionsType { get; set; }
        [DataMember]
        public ASICTypeSO ASICType { get; set; }
        [DataMember]
        public bool ForCLIQConnectKeys { get; set; }
    }
}
