/*
 * Serializable request with an access token plus installation and system IDs. Only the token gets
 * a default, an empty string; the IDs stay 0.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.CKeys
{
    [DataContract]
    public class CreateCKeyServerMessage
    {
        public CreateCKeyServerMessage()
        {
            AccessToken = "";
        }

        [DataMember]
        public string AccessToken { get; set; }
        [DataMember]
        public int IDInstallation { get; set; }
        [DataMember]
        public int IDSystem { get; set; }
    }
}
