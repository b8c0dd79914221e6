/*
 * Serializable data contract whose only member is the access token for reading the email
 * configuration data.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class GetConfigurationDataEmailServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
