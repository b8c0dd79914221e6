/*
 * Serializable data contract whose only member is the access token for reading the automatic
 * backup settings.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class GetConfigurationDataAutomaticBackupSettingsServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
