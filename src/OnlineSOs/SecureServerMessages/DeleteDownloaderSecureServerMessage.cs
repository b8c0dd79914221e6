/*
 * Names a downloader to delete by its company and numeric ID, together with the token key. It
 * derives from SecureServerMessageWithSessionInfo. It offers a parameterless constructor for
 * setting properties one by one and a three-argument constructor that stores them directly.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class DeleteDownloaderSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        public DeleteDownloaderSecureServerMessage()
        {

        }

        public DeleteDownloaderSecureServerMessage(TokenKeySO tokenKey, AACompanyCodeSO aaCompany, int idDownloader)
        {
            TokenKey = tokenKey;
            IDDownloader = idDownloader;
            AACompany = aaCompany;
        }

        [System.Runtime.Serialization.DataMember]
        public TokenKeySO TokenKey { get; set; }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompany { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDDownloader { get; set; }

    }
}
