/*
 * Serializable data contract whose only member is the access token for reading the CLIQ
 * preparation settings.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class GetConfigurationDataCLIQPreparationSettingsServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
