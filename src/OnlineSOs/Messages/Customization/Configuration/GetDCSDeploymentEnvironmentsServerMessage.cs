/*
 * Serializable data contract whose only member is the access token for listing the DCS deployment
 * environments.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class GetDCSDeploymentEnvironmentsServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
