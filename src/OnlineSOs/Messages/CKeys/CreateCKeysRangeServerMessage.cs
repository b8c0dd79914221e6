/*
 * Serializable request with an access token, installation and system IDs, a key count and a CLIQ
 * Connect flag. Only the token gets a default here.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.CKeys
{
    [DataContract]
    public class CreateCKeysRangeServerMessage
    {
        public CreateCKeysRangeServerMessage()
        {
            AccessToken = "";
        }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
        /// <summary>
        /// Number of keys to create. Nothing in this message limits it to positive values.
        /// </summary>
        [DataMember]
        public int HowManyCKeys { get; set; }
        [DataMember]
        public bool IsCLIQConnect { get; set; }
    }
}
