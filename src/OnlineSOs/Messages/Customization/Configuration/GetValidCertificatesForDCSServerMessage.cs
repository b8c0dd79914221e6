/*
 * Serializable data contract whose only member is the access token for listing the certificates
 * offered for DCS.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class GetValidCertificatesForDCSServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
