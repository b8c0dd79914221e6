/*
 * Serializable request to delete one downloader by ID, carrying an access token and a token key.
 * The constructor sets all three members, so none is null.
 */
using System.Runtime.Serialization;
using OnlineSOs.Misc.TokenKey;

namespace OnlineSOs.Messages.Downloaders
{
    [DataContract]
    public class DeleteDownloaderServerMessage
    {
        public DeleteDownloaderServerMessage()
        {
            AccessToken = "";
            TokenKey = new TokenKeySO();
            IDDownloader = 0;
        }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public TokenKeySO TokenKey { get; set; }
        [DataMember]
        public int IDDownloader { get; set; }
    }
}
