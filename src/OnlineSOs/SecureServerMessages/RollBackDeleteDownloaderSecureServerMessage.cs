/*
 * Carries a company, a downloader ID and the downloader's bytes, with no token key. It does not
 * derive from the session-info base class, and its parameterless constructor leaves BinaryData
 * null.
 */
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.SecureServerMessages
{
    [System.Runtime.Serialization.DataContract]
    public class RollBackDeleteDownloaderSecureServerMessage
    {
        public RollBackDeleteDownloaderSecureServerMessage()
        {

        }

        public RollBackDeleteDownloaderSecureServerMessage(AACompanyCodeSO aaCompany, int idDownloader, byte[] binaryData)
        {
            IDDownloader = idDownloader;
            AACompany = aaCompany;
            BinaryData = binaryData;
        }

        [System.Runtime.Serialization.DataMember]
        public AACompanyCodeSO AACompany { get; set; }

        [System.Runtime.Serialization.DataMember]
        public int IDDownloader { get; set; }


        [System.Runtime.Serialization.DataMember]
        public byte[] BinaryData { get; set; }
    }
}
