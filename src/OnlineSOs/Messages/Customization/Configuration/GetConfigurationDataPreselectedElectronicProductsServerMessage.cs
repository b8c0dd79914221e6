/*
 * Serializable data contract whose only member is the access token for reading the preselected
 * electronic products configuration.
 */
using System.Runtime.Serialization;

namespace OnlineSOs.Messages.Customization.Configuration
{
    [DataContract]
    public class GetConfigurationDataPreselectedElectronicProductsServerMessage
    {
        [DataMember]
        public string AccessToken { get; set; }
    }
}
