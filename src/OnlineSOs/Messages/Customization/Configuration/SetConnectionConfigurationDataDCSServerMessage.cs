/*
 * Serializable data contract that sets the DCS connection. It sends a URL and a certificate
 * identifier as a raw byte array, with a RecordVersion number and an access token. CertificateID
 * stays null unless assigned.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class SetConnectionConfigurationDataDCSServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public string URL { get; set; }

        [DataMember]
        public byte[] CertificateID { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }
}
