/*
 * Request message describing a bootloader: token key, type, company, id, name, major and minor
 * version plus a version stamp, file name, binary payload, active flag and notes. It extends the
 * session-info base message. The parameterless constructor leaves every member at its default,
 * with the strings and BinaryData null.
 */
using OnlineSOs.Enumerations.Bootloaders;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class CreateBootloaderSecureServerMessage : SecureServerMessageWithSessionInfo 
    {
        public CreateBootloaderSecureServerMessage()
        {
        }

        /// <summary>
        /// The parameter majorVerison feeds MajorVersion. binaryData comes before active in the
        /// parameters but is assigned after it, which has no effect on the result. The byte array
        /// is stored by reference, not copied.
        /// </summary>
        public CreateBootloaderSecureServerMessage(TokenKeySO tokenKey, BootloaderSOType bootloaderType,
            AACompanyCodeSO aaCompany, Int32 idBootloader, String name, Int32 majorVerison, Int32 minorVersion,
            Int32 versionStamp, String filename, Byte[] binaryData, Boolean active, String notes)
        {
            TokenKey = tokenKey;
            BootloaderType = bootloaderType;
            AACompany = aaCompany;
            IDBootloader = idBootloader;
            Name = name;
            MajorVersion = majorVerison;
            MinorVersion = minorVersion;
            VersionStamp = versionStamp;
            Filename = filename;
            Active = active;
            BinaryData = binaryData;
            Notes = notes;
        }

        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public BootloaderSOType BootloaderType { get; set; }
        [DataMember]
        public AACompanyCodeSO AACompany { get; set; }
        [DataMember]
        public Int32 IDBootloader { get; set; }
        [DataMember]
        public String Name { get; set; }
        [DataMember]
        public Int32 MajorVersion { get; set; }
        [DataMember]
        public Int32 MinorVersion { get; set; }
        [DataMember]
        public Int32 VersionStamp { get; set; }
        [DataMember]
        public String Filename { get; set; }
        [DataMember]
        public Boolean Active { get; set; }
        [DataMember]
        public String Notes { get; set; }
        /// <summary>
        /// No DataMember here sets Order, so DataContractSerializer writes the members
        /// alphabetically rather than in declaration order; moving this property does not change
        /// the wire layout.
        /// </summary>
        [DataMember]
        public Byte[] BinaryData { get; set; }
    }
}
