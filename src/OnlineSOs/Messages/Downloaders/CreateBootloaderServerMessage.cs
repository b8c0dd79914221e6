/*
 * Serializable request that uploads a bootloader image with its metadata: type, name, major and
 * minor version, version stamp, file name and raw bytes. It also carries notes, an active flag,
 * the access token and a token key.
 */
using System.Runtime.Serialization;
using OnlineSOs.Enumerations.Bootloaders;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.Messages.Downloaders
{
    [DataContract]
    public class CreateBootloaderServerMessage
    {
        /// <summary>
        /// Every member is assigned, so no reference is null after construction: empty strings, an
        /// empty byte array and a new token key. The type starts as WallPD, numbers as 0 and Active
        /// as false.
        /// </summary>
        public CreateBootloaderServerMessage()
        {
            AccessToken = "";
            TokenKey = new TokenKeySO();
            BootloaderType = BootloaderSOType.WallPD;
            Name = "";
            MajorVersion = 0;
            MinorVersion = 0;
            VersionStamp = 0;
            Filename = "";
            BinaryData = new byte[0];
            Notes = "";
            Active = false;
        }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public BootloaderSOType BootloaderType { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int MajorVersion { get; set; }
        [DataMember]
        public int MinorVersion { get; set; }
        [DataMember]
        public int VersionStamp { get; set; }
        [DataMember]
        public string Filename { get; set; }
        /// <summary>
        /// The file contents travel inside the message as a byte array.
        /// </summary>
        [DataMember]
        public byte[] BinaryData { get; set; }
        [DataMember]
        public bool Active { get; set; }
        [DataMember]
        public string Notes { get; set; }
    }
}
