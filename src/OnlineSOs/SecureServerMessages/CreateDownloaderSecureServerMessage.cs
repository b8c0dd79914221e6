/*
 * Carries what the secure server needs to create a downloader: the owning company, a numeric ID, a
 * name, a three-part version, the file name and its bytes, an active flag and notes, along with
 * the token key. Each value is a public auto-property marked as a data member, so all of them
 * travel when the object is serialized. The class derives from SecureServerMessageWithSessionInfo.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class CreateDownloaderSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Leaves every property at its default: null references, zero numbers and false. A caller
        /// using this constructor must set each property it needs.
        /// </summary>
        public CreateDownloaderSecureServerMessage()
        {

        }

        /// <summary>
        /// Stores each argument unchanged, with majorVerison going to MajorVersion. binaryData is
        /// kept as the same array, so later changes to the caller's array show up in the message.
        /// </summary>
        public CreateDownloaderSecureServerMessage(TokenKeySO tokenKey, AACompanyCodeSO aaCompany, int idDownloader, string name, int majorVerison, int minorVersion, int versionStamp, string filename, byte[] binaryData, bool active, string notes)
        {
            TokenKey = tokenKey;
            AACompany = aaCompany;            
            IDDownloader = idDownloader;
            Name = name;
            MajorVersion = majorVerison;
            MinorVersion = minorVersion;
            VersionStamp = versionStamp;
            Filename = filename;
            Active = active;
            BinaryData = binaryData;
            Notes = notes;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompany { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDDownloader { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int MajorVersion { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int MinorVersion { get; set; }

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

    }
}
