/*
 * Serializable data contract whose only member is the access token for reading the DCS
 * configuration data.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class GetConfigurationDataDCSMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
