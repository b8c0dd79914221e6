/*
 * Request to change one field of a downloader, sending the old and new values as strings along
 * with a record version and an access token.
 */
namespace OnlineSOs.Messages.Downloaders
{
    [global::System.Runtime.Serialization.DataContract()]
    public class SetDownloaderFieldServerMessage
    {

        /// <summary>
        /// Gives the strings empty values and the IDs 0; RecordVersion is not set here and keeps 0.
        /// </summary>
        public SetDownloaderFieldServerMessage()
        {
            this.AccessToken = "";
            this.IDDownloader = 0;
            this.IDField = 0;
            this.OldValue = "";
            this.NewValue = "";
        }

        [global::System.Runtime.Serialization.DataMember()]
        public string AccessToken { get; set; }

        [global::System.Runtime.Serialization.DataMember()]
        public int IDDownloader { get; set; }

        [global::System.Runtime.Serialization.DataMember()]
        public int RecordVersion { get; set; }

        [global::System.Runtime.Serialization.DataMember()]
        public int IDField { get; set; }

        [global::System.Runtime.Serialization.DataMember()]
        public string OldValue { get; set; }

        [global::System.Runtime.Serialization.DataMember()]
        public string NewValue { get; set; }
    }
}
